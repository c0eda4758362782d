using System.Threading.Tasks;

namespace Brimeto.ExternalService.API.Client
{
	using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class BrimetoExternalServiceClient : IBrimetoExternalServiceClient
    {
        private string baseUrl = "";
        private System.Lazy<Newtonsoft.Json.JsonSerializerSettings> serializerSettings;

        public BrimetoExternalServiceClient(string baseUrl)
        {
            BaseUrl = baseUrl;
            serializerSettings = new System.Lazy<Newtonsoft.Json.JsonSerializerSettings>(() => {
            Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
            return settings;
        });
        }
        
        public string BaseUrl
        {
            get { return baseUrl; }
            set { baseUrl = value; }
        }        

        public Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get { return serializerSettings.Value; } }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Event>> Events_GetEventsAsync(int? executionId = default, EventTypes? eventType = default, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Events?");
            if (executionId != null)
            {
                url_.Append(System.Uri.EscapeDataString("ExecutionId") + "=").Append(System.Uri.EscapeDataString(ConvertParameterToString(executionId, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            }
            if (eventType != null)
            {
                url_.Append(System.Uri.EscapeDataString("EventType") + "=").Append(System.Uri.EscapeDataString(ConvertParameterToString(eventType, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
            }
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<System.Collections.Generic.ICollection<Event>>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Event>>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(System.Collections.Generic.ICollection<Event>);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Event> Events_PostEventAsync(Event @event, System.Threading.CancellationToken cancellationToken = default)
        {
            if (@event == null)
                throw new System.ArgumentNullException("event");

            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Events");
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(@event, JsonSerializerSettings);
            var content_ = new System.Net.Http.StringContent(json_);
            content_.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            request_.Content = content_;
            request_.Method = new System.Net.Http.HttpMethod("POST");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Event>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Event>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Event);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Event> Events_GetEventAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Events/{id}");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Event>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Event>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Event);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Event> Events_DeleteEventAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Events/{id}");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("DELETE");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Event>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Event>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Event);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Execution>> Executions_GetExecutionsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Executions");
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<System.Collections.Generic.ICollection<Execution>>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Execution>>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(System.Collections.Generic.ICollection<Execution>);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Execution> Executions_PostExecutionAsync(Execution execution, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Executions");
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(execution, JsonSerializerSettings);
            var content_ = new System.Net.Http.StringContent(json_);
            content_.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            request_.Content = content_;
            request_.Method = new System.Net.Http.HttpMethod("POST");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Execution>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Execution>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Execution);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Execution> Executions_GetExecutionAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Executions/{id}");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Execution>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Execution>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Execution);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Execution> Executions_DeleteExecutionAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Executions/{id}");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("DELETE");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Execution>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Execution>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Execution);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Execution> Executions_CancelExecutionAsync(int id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Executions/{id}/Cancellations");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("POST");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Execution>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Execution>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Execution);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Activity>> Activities_GetActivitiesAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Activities");
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<System.Collections.Generic.ICollection<Activity>>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Activity>>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(System.Collections.Generic.ICollection<Activity>);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public virtual System.Threading.Tasks.Task<Activity> Activities_GetActivityAsync(System.Guid id, System.Threading.CancellationToken cancellationToken = default)
        {
            var url_ = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
            url_.Append("/api/v1/Activities/{id}");
            url_.Replace("{id}", System.Uri.EscapeDataString(ConvertParameterToString(id, System.Globalization.CultureInfo.InvariantCulture)));
            // Preparing the request ...
            var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
            PrepareRequest(request_, url_);
            var urlstr_ = url_.ToString().Replace(@"\", "/");

            var uri_ = new System.Uri(urlstr_, System.UriKind.RelativeOrAbsolute);
            PrepareRequest(request_, uri_);
            // Sending request to the server ...
            return SendRequestAsync<Activity>(request_, cancellationToken)
                .ContinueWith(async requestTask =>
                {
                    System.Net.Http.HttpResponseMessage response = null;
                    try
                    {
                        response = await requestTask;
                        int status_ = (int)response.StatusCode;

                        ProcessResponse(response);

                        if (status_ == 200)
                        {
                            var result = await ReadObjectResponseAsync<Activity>(response, null, cancellationToken).ConfigureAwait(false);
                            return result.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            ProblemDetails result400 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProblemDetails>(responseText, JsonSerializerSettings);
                            throw new ValidationError("[400] " + responseText, response, responseText, null, result400);
                        }
                        else
                        if (status_ != 200 && status_ != 204)
                        {
                            string responseText = (response.Content == null) ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ValidationError("The HTTP status code of the response was not expected (" + status_ + ").", response, responseText, null, null);
                        }

                        return default(Activity);
                    }
                    finally
                    {
                        if (response != null)
                            response.Dispose();
                    }
                }).Unwrap();
        }

        public bool ReadResponseAsString { get; set; }

        protected virtual async System.Threading.Tasks.Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(System.Net.Http.HttpResponseMessage response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Threading.CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default, string.Empty);
            }

            if (ReadResponseAsString)
            {
                var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    var typedBody = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseText, JsonSerializerSettings);
                    return new ObjectResponseResult<T>(typedBody, responseText);
                }
                catch (Newtonsoft.Json.JsonException exception)
                {
                    var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                    throw new ValidationError(message, response, responseText, headers, exception);
                }
            }
            else
            {
                try
                {
                    using (var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    using (var streamReader = new System.IO.StreamReader(responseStream))
                    using (var jsonTextReader = new Newtonsoft.Json.JsonTextReader(streamReader))
                    {
                        var serializer = Newtonsoft.Json.JsonSerializer.Create(JsonSerializerSettings);
                        var typedBody = serializer.Deserialize<T>(jsonTextReader);
                        return new ObjectResponseResult<T>(typedBody, string.Empty);
                    }
                }
                catch (Newtonsoft.Json.JsonException exception)
                {
                    var message = "Could not deserialize the response body stream as " + typeof(T).FullName + ".";
                    throw new ValidationError(message, response, null, headers, exception);
                }
            }
        }

        private string ConvertParameterToString(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return "";
            }

            if (value is System.Enum)
            {
                string name = System.Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = System.Reflection.IntrospectionExtensions.GetTypeInfo(value.GetType()).GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = System.Reflection.CustomAttributeExtensions.GetCustomAttribute(field, typeof(System.Runtime.Serialization.EnumMemberAttribute))
                            as System.Runtime.Serialization.EnumMemberAttribute;
                        if (attribute != null)
                        {
                            return attribute.Value != null ? attribute.Value : name;
                        }
                    }

                    var converted = System.Convert.ToString(System.Convert.ChangeType(value, System.Enum.GetUnderlyingType(value.GetType()), cultureInfo));
                    return converted == null ? string.Empty : converted;
                }
            }
            else if (value is bool)
            {
                return System.Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return System.Convert.ToBase64String((byte[]) value);
            }
            else if (value.GetType().IsArray)
            {
                var array = System.Linq.Enumerable.OfType<object>((System.Array)value);
                return string.Join(",", System.Linq.Enumerable.Select(array, o => ConvertParameterToString(o, cultureInfo)));
            }

            var result = System.Convert.ToString(value, cultureInfo);
            return result == null ? "" : result;
        }

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                this.Object = responseObject;
                this.Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }
    }
}
