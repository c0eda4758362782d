/*
 * Gives an activity a Guid identity that declarations extend.
 */
using System;

namespace Brimeto.ExternalService.Core.Activity
{
    public interface IActivity
    {
        Guid Id { get; }
    }
}
