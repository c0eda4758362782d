/*
 * Builds one ProjectsClient from the options and token provider and hands that same instance to
 * all five API facades, so every facade shares its settings and token handling.
 */
using System.Net.Http;
using Microsoft.Extensions.Options;
using IxviRio.Authentication;

namespace FenraLor.ScandataServices.Sdk
{
    public class Client : IClient
    {
        private readonly ProjectsClient _projectsClient;

        public Client(IOptions<ClientOptions> options, ITokenProvider tokenProvider)
        {
            _projectsClient = new ProjectsClient(tokenProvider, options.Value);
            Projects = new ProjectsAPI(_projectsClient);
            Regions = new RegionsAPI(_projectsClient);
            Pointclouds = new PointcloudsAPI(_projectsClient);
            Tilesets = new TilesetsAPI(_projectsClient);
            Ingestions = new IngestionsAPI(_projectsClient);
        }

        #region Implementation of IClient

        /// <summary>
        /// The setters are private, so the facades stay fixed for the client's lifetime.
        /// </summary>
        public IProjectsAPI Projects { get; private set; }

        public IRegionsAPI Regions { get; private set; }

        public IPointcloudsAPI Pointclouds { get; private set; }

        public ITilesetsAPI Tilesets { get; private set; }

        public IIngestionsAPI Ingestions { get; private set; }

        #endregion Implementation of IClient
    }
}
