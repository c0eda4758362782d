// Stand-in for the host's highlight bags (the UI SDK's IHighlightBagService): one bag per open view to draw highlights in.
// The runner shows no views, so there are no bags and a highlight is drawn nowhere.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;

namespace Brimeto.Host.Runner
{
    public class RunnerHighlightBags : IHighlightBagService
    {
        public IObservable<IHighlightBag> HighlightBagObservable => Observable.Never<IHighlightBag>();

        public IEnumerator<IHighlightBag> GetEnumerator() => Enumerable.Empty<IHighlightBag>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
