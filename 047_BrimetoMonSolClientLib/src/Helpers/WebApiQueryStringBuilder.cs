/*
 * Builds a URL query string one parameter at a time. Each Add appends "&name=value" and skips null
 * values. Collection overloads repeat the name once per element. Build turns the leading '&' into
 * '?' and empties the buffer, and BuildUrl appends that result to a base URL.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.Model;

namespace Brimeto.MonSol.ClientLib.Helpers
{
    internal class WebApiQueryStringBuilder : IUrlQueryStringBuilder
    {

        /// <summary>
        /// Values are formatted as-is, with a literal Z and no time-zone conversion, so callers
        /// pass UTC values.
        /// </summary>
        public string DateFormat { get; private set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.fff'Z'";

        private StringBuilder _Sb = new StringBuilder();

        public WebApiQueryStringBuilder()
        {
        }

        /// <summary>
        /// Adds paginator parameters so WebApi Paginated Queries can be automatically loaded
        /// </summary>
        /// <param name="paginator"></param>
        public void Add(Paginator paginator)
        {
            if (paginator == null)
            {
                return;
            }

            // Page size is always sent. pageIndex is left out when 0, and descending is sent only
            // when true, written as "True". A null sortBy is dropped by the null check of the
            // overload it reaches.
            Add("paginator.pageSize", paginator.PageSize);

            if (paginator.PageIndex != 0)
            {
                Add("paginator.pageIndex", paginator.PageIndex);
            }

            if (paginator.Descending)
            {
                Add("paginator.descending", paginator.Descending.ToString());
            }

            Add("paginator.sortBy", paginator.SortBy);
        }

        public void Add(string name, string value)
        {
            if (value == null)
            {
                return;
            }

            // Only string values are URL-encoded, so a space becomes '+'. Names and numeric values
            // are appended raw.
            var encodedValue = WebUtility.UrlEncode(value);
            _Sb.Append($"&{name}={encodedValue}");
        }
        public void Add(string name, long? value)
        {
            if (value == null)
            {
                return;
            }

            _Sb.Append($"&{name}={value.Value}");
        }

        public void Add(string name, int? value)
        {
            if (value == null)
            {
                return;
            }

            _Sb.Append($"&{name}={value.Value}");
        }
        public void Add(string name, DateTime? value)
        {
            if (value == null)
            {
                return;
            }

            _Sb.Append($"&{name}={value.Value.ToString(DateFormat)}");

        }

        public void Add(string name, IEnumerable<string> values)
        {
            if (values == null)
            {
                return;
            }
            foreach (var value in values)
            {
                Add(name, value);
            }
        }
        /// <summary>
        /// Each element becomes its own pair under the same name: values 1 and 2 give
        /// "&amp;ids=1&amp;ids=2".
        /// </summary>
        public void Add(string name, IEnumerable<long> values)
        {
            if (values == null)
            {
                return;
            }
            foreach (var value in values)
            {
                Add(name, (long?)value);
            }
        }
        public void Add(string name, IEnumerable<int> values)
        {
            if (values == null)
            {
                return;
            }
            foreach (var value in values)
            {
                Add(name, (int?)value);
            }
        }
        public void Add(string name, IEnumerable<DateTime> values)
        {
            if (values == null)
            {
                return;
            }
            foreach (var value in values)
            {
                Add(name, (DateTime?)value);
            }
        }

        public string Build()
        {
            // With no parameters this returns null, and BuildUrl then returns baseUrl unchanged.
            if (_Sb.Length <= 0)
            {
                return null;
            }

            //replaces first char with "?".
            _Sb[0] = '?';
            // Because every pair starts with '&', "&a=x+y&b=5" becomes "?a=x+y&b=5".
            var value = _Sb.ToString();

            // Clearing lets the builder be reused, and a second Build with no new Adds returns
            // null.
            _Sb.Clear();

            return value;
        }

        public string BuildUrl(string baseUrl)
        {
            return baseUrl + Build();
        }
    }
}
