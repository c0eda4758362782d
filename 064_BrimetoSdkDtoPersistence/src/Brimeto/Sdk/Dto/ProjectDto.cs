/*
 * A component that also carries a project id, a name and an array of child ComponentDto objects.
 * Each child has its own header and body, so a project can hold a tree of components.
 */
using System;

namespace Brimeto.Sdk.Dto
{
    public class ProjectDto : ComponentDto
    {
        private Guid _Id;
        private string _Name;

        private ComponentDto[] _Components;

        public Guid Id
        {
            get => _Id;
            set => _Id = value;
        }

        public string Name
        {
            get => _Name;
            set => _Name = value;
        }

        public ComponentDto[] Components
        {
            get => _Components;
            set => _Components = value;
        }
    }
}
