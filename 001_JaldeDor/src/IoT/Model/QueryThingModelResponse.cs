/*
 * Carries requestId, code and message as strings plus a ThingModel_Data in data, each stored in a
 * private field with plain get/set properties. As a YcsResponse it also holds the raw
 * HttpResponse.
 */
using System;
using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    /// <summary>
    /// Reply to QueryThingModel; data holds the model with its parsed definition.
    /// </summary>
    public class QueryThingModelResponse : YcsResponse
    {
        #region Parameters

        private String _requestId;

        private String _code;

        private String _message;

        private ThingModel_Data _data;

        /// <summary>
        /// When returned by DefaultYcsClient.GetYcsResponse, the reply had a 2xx status, because
        /// any other status is thrown as ClientException instead.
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
        /// The setter stores whatever is assigned, including null, so callers should test data
        /// before use.
        /// </summary>
        public ThingModel_Data data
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
