/*
 * Routes requests to regional service endpoints and caches which region each project belongs to.
 * Per-project regions come from a global project lookup, and the full region list comes from a
 * global regions endpoint. Both are stored for five minutes in one MemoryCache per instance, under
 * the project id or a fixed key. A single semaphore shared by all instances guards every cache
 * read, fetch and write, so lookups are serialized even across clients. Callers pass a delegate
 * that receives the chosen region and sends the actual request to its base URL.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using IxviRio.Authentication;
using FenraLor.ScandataServices.Sdk.Model;

namespace FenraLor.ScandataServices.Sdk
{
    // Handling the project related requests
    internal class ProjectsClient : RESTHttpClient
    {
        /// <summary>
        /// Cache key for the region list, kept in the same cache as the per-project entries keyed
        /// by project id.
        /// </summary>
        private const string ALL_REGIONS_LIST = "ALL_REGIONS_LIST";
        /// <summary>
        /// Static and created once by the first constructor, so every instance shares the same
        /// semaphore.
        /// </summary>
        private static SemaphoreSlim _semaphore;

        private readonly MemoryCache _memoryCache;
        /// <summary>
        /// Evaluated on every access, so each entry expires five minutes after it is stored: an
        /// entry set at 10:00 lapses at 10:05.
        /// </summary>
        private CacheItemPolicy cip => new CacheItemPolicy()
        {
            AbsoluteExpiration = new DateTimeOffset(DateTime.Now.AddMinutes(5))
        };

        internal ProjectsClient(ITokenProvider tokenProvider, ClientOptions options)
            : base(tokenProvider, options)
        {
            // Installs a semaphore only while the field is still null, so concurrent first
            // constructions end up sharing one and any other new instance is dropped.
            Interlocked.CompareExchange(ref _semaphore, new SemaphoreSlim(1), null);
            // Each client gets its own cache, so cached regions are not shared between instances
            // even though the lock is.
            _memoryCache = new MemoryCache("cache_ProjectsClient");
        }

        internal async Task<T> RunUsingRegionByProjectId<T>(Func<ScanDataProjectRegion, Task<T>> regionalExecutor, string projectId) where T : class
        {
            // Started before Task.Run, so the cached or global lookup is already under way when
            // the delegate is queued.
            var sdre = GetOrAddAsync(projectId, () => GetItem<ScanDataProjectRegion>(new Uri($"global/projects/{projectId}", UriKind.Relative)));

            return await Task.Run((Func<Task<T>>)(async () =>
            {
                ScanDataProjectRegion regionInfo = null;
                try
                {
                    regionInfo = await sdre;
                }
                catch (StatusCodeException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
                {
                    // A project unknown to the global lookup becomes a null result rather than an
                    // exception; other status codes propagate.
                    return null;
                }

                return await regionalExecutor.Invoke(regionInfo);
            }));
        }

        internal async Task<T> RunUsingAnyRegion<T>(Func<ScanDataProjectRegion, Task<T>> regionalExecutor, string connectRegion = null) where T : class
        {
            var sdre = GetOrAddProjectRegionsAsync(() => GetItem<System.Collections.Generic.IEnumerable<ScanDataProjectRegion>>(new Uri("global/regions", UriKind.Relative)));

            return await Task.Run((Func<Task<T>>)(async () =>
            {
                var allRegions = await sdre;
                // With no connectRegion the first listed region wins; otherwise the first one
                // whose ConnectRegion matches exactly is used.
                var regionInfo = allRegions.FirstOrDefault(t => string.IsNullOrEmpty(connectRegion) || t.ConnectRegion == connectRegion);

                if (regionInfo == null)
                    throw new InvalidOperationException($"No region found OR Connect region: '{connectRegion}' is not linked to Seurat");

                var result = await regionalExecutor.Invoke(regionInfo);
                return result;
            }));
        }

        internal async Task UpdateRegionByProjectId(string projectId, string connectRegion)
        {
            // Takes the region list from the cache when present, or else from the global regions
            // endpoint.
            var allRegions = await GetOrAddProjectRegionsAsync(() => GetItem<System.Collections.Generic.IEnumerable<ScanDataProjectRegion>>(new Uri("global/regions", UriKind.Relative)));

            // Update cache
            ClearRegionByProjectId(projectId);
            // Replaces the cached entry with the region matching connectRegion under the
            // five-minute policy; if none matches, the extractor yields null and nothing is
            // cached.
            var project = await GetOrAddAsync(projectId, () => Task.FromResult(allRegions.FirstOrDefault(t => t.ConnectRegion == connectRegion)), offset: null);
        }

        internal bool ClearRegionByProjectId(string projectId)
        {
            if (string.IsNullOrEmpty(projectId)) return false;
            var result = false;
            try
            {
                // Synchronous wait on the semaphore the async cache methods hold, so it blocks
                // until any running lookup finishes.
                _semaphore.Wait();
                _memoryCache.Remove(projectId);
            }
            finally
            {
                _semaphore.Release();
            }
            return result;
        }

        private async Task<ScanDataProjectRegion> GetOrAddAsync(string Id, Func<Task<ScanDataProjectRegion>> extractor, DateTimeOffset? offset = null)
        {
            // An empty id bypasses the cache and returns null.
            if (string.IsNullOrEmpty(Id)) return null;
            ScanDataProjectRegion result = default;
            try
            {
                // Asynchronous wait, held across the awaited extractor, so one slow lookup stalls all
                // cache users and the semaphore must never be re-entered inside the extractor.
                await _semaphore.WaitAsync();
                var cache = _memoryCache.Get(Id);
                if (cache != null)
                {
                    result = cache as ScanDataProjectRegion;
                }
                else
                {
                    var obj = await extractor();
                    if (obj != null)
                    {
                        // An explicit offset sets that absolute expiry, otherwise the five-minute
                        // policy applies; a null extractor result is never cached, so the next
                        // call fetches again.
                        _memoryCache.Set(Id, obj, offset == null ? cip : CacheItemPolicyFromExipration(offset.Value));
                        result = obj;
                    }
                }
            }
            finally
            {
                _semaphore.Release();
            }

            return result;
        }

        private async Task<System.Collections.Generic.IEnumerable<ScanDataProjectRegion>> GetOrAddProjectRegionsAsync(Func<Task<System.Collections.Generic.IEnumerable<ScanDataProjectRegion>>> extractor)
        {
            System.Collections.Generic.IEnumerable<ScanDataProjectRegion> allRegions = null;

            try
            {
                await _semaphore.WaitAsync();
                var cache = _memoryCache.Get(ALL_REGIONS_LIST);
                if (cache != null)
                {
                    allRegions = cache as System.Collections.Generic.IEnumerable<ScanDataProjectRegion>;
                }
                else
                {
                    var obj = await extractor();
                    // A null or empty region list is not cached and the method returns null, so
                    // the next call fetches the list again.
                    if (obj != null && obj.Any())
                    {
                        _memoryCache.Set(ALL_REGIONS_LIST, obj, cip);
                        allRegions = obj;
                    }
                }
            }
            finally
            {
                _semaphore.Release();
            }

            return allRegions;
        }

        private CacheItemPolicy CacheItemPolicyFromExipration(DateTimeOffset offset) => new CacheItemPolicy()
        {
            AbsoluteExpiration = offset
        };
    }
}
