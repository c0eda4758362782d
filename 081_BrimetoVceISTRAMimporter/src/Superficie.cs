/*
 * Holds a named surface as a list of cross-section profiles; the readers in SeccionTransversal add
 * profiles to perfiles in file order.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.ISTRAM.importer
{
    public class Superficie
    {
        public string nombre;
        public List<Perfil> perfiles;
        public Superficie()
        {
            this.nombre = "";
            this.perfiles = new List<Perfil>();
        }

        public Superficie(string nombre)
        {
            this.nombre = nombre;
            this.perfiles = new List<Perfil>();
        }

    }
}
