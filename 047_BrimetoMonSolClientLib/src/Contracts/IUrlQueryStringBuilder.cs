/*
 * Declares a builder that gathers named query parameters through typed Add overloads for nullable
 * single values, value sequences and a paginator, then returns the combined query string from
 * Build.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    internal interface IUrlQueryStringBuilder
    {
        void Add(string name, DateTime? value);
        void Add(string name, IEnumerable<DateTime> values);
        void Add(string name, IEnumerable<int> values);
        void Add(string name, IEnumerable<long> values);
        void Add(string name, IEnumerable<string> values);
        void Add(string name, int? value);
        void Add(string name, long? value);
        void Add(string name, string value);
        void Add(Model.Paginator paginator);
        string Build();
    }
}
