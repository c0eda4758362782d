// Stand-in for Bentley.ECSystem.ECPolicyAssertionNamesAttribute of the EC system framework (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECSystem
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ECPolicyAssertionNamesAttribute : Attribute
    {
    }
}
