/*
 * Reply object holding requestId, code and message as plain strings, each a private field whose
 * setter stores the value unchanged.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class UpdateProjectResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;

        private String _code;

        private String _message;

        /// <summary>
        /// When this object comes from DefaultYcsClient.GetYcsResponse, the HTTP status was 2xx,
        /// because other statuses are thrown before it is built.
        /// </summary>
        public String requestId
        {
            get
            {
                return _requestId;
            }

            set
            {
                this._requestId = value;
            }
        }

        public String code
        {
            get
            {
                return _code;
            }

            set
            {
                this._code = value;
            }
        }

        public String message
        {
            get
            {
                return _message;
            }

            set
            {
                this._message = value;
            }
        }

        #endregion
    }
}
