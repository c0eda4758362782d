/*
 * Describes one declared parameter by its value type and whether it must be supplied.
 */
using System;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json;

namespace Brimeto.ExternalService.Core.Activity
{
    public class ParameterMetadata
    {
        /// <summary>
        /// Defaults to true, so declarations list only optional parameters explicitly with Required
        /// = false.
        /// </summary>
        private bool _required = true;
        public bool Required { 
            get 
            {
                return _required;
            } 
            set
            {
                _required = value;
            } 
        }

        private ParameterTypes _type;
        public ParameterTypes Type {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }
}
