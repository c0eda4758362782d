/*
 * Wraps a delegate behind IFactory so callers can build T on demand; each Create call invokes the
 * supplied function again.
 */
using System;

namespace Brimeto.ExternalService.Core
{
    public class Factory<T> : IFactory<T>
    {
        #region fields

        private readonly Func<T> _func;

        #endregion

        #region constructor

        public Factory(Func<T> initFunc)
        {
            _func = initFunc;
        }

        #endregion

        #region methods

        public T Create()
        {
            return _func();
        }

        #endregion
    }
}
