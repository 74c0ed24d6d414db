/*
 * Carries requestId, code and message as strings plus a Project_Data in data, each a private field
 * behind a get/set property that stores values without checks. As a YcsResponse it also exposes
 * the raw HttpResponse.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Reply to QueryProject; data holds the project, or is null when nothing came back.
    /// </summary>
    public class QueryProjectResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;

        private String _code;

        private String _message;

        private Project_Data _data;

        /// <summary>
        /// When DefaultYcsClient.GetYcsResponse returns this object, the HTTP status was 2xx,
        /// because other statuses throw ClientException before any response is built.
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

        /// <summary>
        /// The setter does no check, so data can be null and should be tested before use.
        /// </summary>
        public Project_Data data
        {
            get
            {
                return _data;
            }

            set
            {
                this._data = value;
            }
        }

        #endregion
    }
}
