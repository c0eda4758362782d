/*
 * Reads cross-section files in three text formats into a list of Superficie objects, each holding
 * Perfil stations made of NodoPerfil points (offset from the axis, elevation, code). Each reader
 * clears superficies first and then fills profiles line by line. leerFicheroTRA names nodes by
 * looking up earlier nodes through buscarCodigoAnterior. leerFicheroTXTINROADS stores placeholder
 * codes and then renames them through generarCodigosSuperficie. The helpers that drop repeated
 * offsets are separate and are not called by the readers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.ISTRAM.importer
{
    public class NodoPerfil
    {
        public double distanciaEje;
        public double cota;
        public string codigo;

        public NodoPerfil(double distanciaEje, double cota, String codigo)
        {
            this.distanciaEje = distanciaEje;
            this.cota = cota;
            this.codigo = codigo;
        }
    }

    public class Perfil
    {
        public double pk;
        public List<NodoPerfil> nodos;

        public Perfil()
        {
            this.pk = 0;
            this.nodos = new List<NodoPerfil>();
        }

        public Perfil(double pk)
        {
            this.pk = pk;
            this.nodos = new List<NodoPerfil>();
        }
    }

    public class SeccionTransversal
    {

        public List<Superficie> superficies;


        //constructor
        public SeccionTransversal()
        {
            this.superficies = new List<Superficie>();
        }


        /// <summary>
        /// Keeps the first node for each offset and removes later nodes whose distanciaEje is
        /// exactly equal, comparing every pair; j only advances when nothing was removed, because
        /// RemoveAt shifts the next node into slot j.
        /// </summary>
        public void eliminarNodosRepetidosPerfil(Perfil perfil)
        {
            for (int i = 0; i < perfil.nodos.Count - 1; i++)
            {
                for (int j = i + 1; j < perfil.nodos.Count;)
                {
                    if (perfil.nodos[i].distanciaEje == perfil.nodos[j].distanciaEje)
                    {
                        perfil.nodos.RemoveAt(j);
                    }
                    else
                    {
                        j++;
                    }
                }
            }
        }

        public void eliminarNodosRepetidosSuperficie(Superficie superficie)
        {

            for (int i = 0; i < superficie.perfiles.Count; i++)
            {
                eliminarNodosRepetidosPerfil(superficie.perfiles[i]);
            }
        }


        /// <summary>
        /// Skips the leading negative offsets and codes the run of non-negative nodes: zero becomes
        /// "C" and positives become P1, P2 and so on in list order. It then numbers the skipped
        /// leading nodes downward, toward the axis. Example with offsets -2, -1, 0, 1, 2: the run
        /// gives C, P1, P2 and leaves cont at 3; then i=0 gives D(5-3)=D2 and i=1 gives D1. Nodes
        /// after any later negative offset keep their codes.
        /// </summary>
        public void generarCodigosPerfil(Perfil perfil)
        {
            int i;
            for (i = 0; i < perfil.nodos.Count; i++)
            {
                if (perfil.nodos[i].distanciaEje >= 0) { break; }
            }

            // After this loop, cont is one more than the number of positive offsets coded, which
            // the D numbering below relies on.
            int cont = 1;
            for (; i < perfil.nodos.Count; i++)
            {
                if (perfil.nodos[i].distanciaEje < 0) { break; }
                switch (perfil.nodos[i].distanciaEje)
                {
                    case 0:
                        perfil.nodos[i].codigo = "C";
                        break;
                    default:
                        perfil.nodos[i].codigo = "P" + cont.ToString();
                        cont += 1;
                        break;

                }
            }

            i = 0;
            while (i < perfil.nodos.Count)
            {
                if (perfil.nodos[i].distanciaEje >= 0) { break; }
                else
                {
                    perfil.nodos[i].codigo = "D" + (perfil.nodos.Count - (cont + i)).ToString();
                    i += 1;
                }
            }

        }

        public void generarCodigosSuperficie(Superficie superficie)
        {
            for (int i = 0; i < superficie.perfiles.Count; i++)
            {
                generarCodigosPerfil(superficie.perfiles[i]);
            }
        }


        /// <summary>
        /// Returns 1 on success, -1 if an offset fails to parse and -2 if an elevation fails to
        /// parse. The finally block still closes the reader on an early return, and surfaces read
        /// up to that point stay in superficies.
        /// </summary>
        public int leerFicheroSC1(string rutaFichero, IProject project)
        {
            //Reset of all the superfacies
            superficies.Clear();

            Superficie superficie;
            StreamReader sr = new StreamReader(rutaFichero);
            try
            {
                //Separadores posibles en el fichero
                char[] separadores = { (char)32, (char)9 };

                string linea;
                string[] aux;
                //Variables del fichero
                double pk;
                Perfil perfil;

                double distanciaEje, cota;
                int i;

                // Profiles read before any surface-name line go to a surface named after the file.
                superficie = new Superficie(Path.GetFileNameWithoutExtension(rutaFichero));
                superficies.Add(superficie);

                while (!sr.EndOfStream)
                {
                    linea = sr.ReadLine().Trim();
                    // Blank lines and lines starting with '*' are skipped.
                    if (linea.Length < 1 || linea[0] == '*') { continue; }

                    aux = linea.Split(separadores, StringSplitOptions.RemoveEmptyEntries);

                    // A line with a single token starts a new surface, and the profiles that
                    // follow go into it.
                    if (aux.Length == 1)
                    {
                        superficie = new Superficie(aux[0]);
                        superficies.Add(superficie);
                        continue;
                    }

                    // A profile line holds the station and then groups of three tokens: offset,
                    // elevation and code. A line whose station does not parse is skipped without
                    // an error.
                    if (aux.Length >= 4)
                    {
                        if (Utilidades.ParseDouble_Distance(aux[0], out pk, project))
                        {
                            perfil = new Perfil(pk);
                            superficie.perfiles.Add(perfil);

                            for (i = 1; i < aux.Length; i += 3)
                            {

                                if (!Utilidades.ParseDouble_Distance(aux[i], out distanciaEje, project))
                                {
                                    return -1;
                                }

                                if (!Utilidades.ParseDouble_Distance(aux[i + 1], out cota, project))
                                {
                                    return -2;
                                }

                                string lado;
                                if (0 > distanciaEje)
                                {
                                    lado = "I";
                                }
                                else if (0 < distanciaEje)
                                {
                                    lado = "D";
                                }
                                else
                                {
                                    lado = "C";
                                }

                                // The stored code is "x", then I, D or C for the side of the axis,
                                // then "_" and the token from the file.
                                perfil.nodos.Add(new NodoPerfil(distanciaEje, cota, "x" + lado + "_" + aux[i + 2]));
                            }
                        }
                    }

                }
            }
            finally
            {
                sr.Close();
            }

            return 1;

        }


        /// <summary>
        /// Scans the profiles in order, including nodes already added to the current one, and
        /// returns the code of the first node with exactly the same offset. "PT_desconocido" is
        /// returned when no node matches.
        /// </summary>
        public string buscarCodigoAnterior(Superficie superficie, double distanciaEje)
        {
            foreach (Perfil perfil in superficie.perfiles)
            {
                foreach (NodoPerfil nodo in perfil.nodos)
                {
                    if (distanciaEje == nodo.distanciaEje)
                    {
                        return nodo.codigo;
                    }

                }
            }

            //si no se ha encontrado un nodo identico se devuelve nodo PT
            return "PT_desconocido";
        }


        /// <summary>
        /// Each line holds station, offset, elevation and an optional code. Consecutive lines with
        /// the same station form one profile. Lines with fewer than three tokens, or with a number
        /// that does not parse, are skipped. It returns 1 once the file has been read.
        /// </summary>
        public int leerFicheroTRA(string rutaFichero, IProject project)
        {
            //Limpiar el vector de superficies
            superficies.Clear();

            Superficie superficie;

            StreamReader sr = new StreamReader(rutaFichero);
            try
            {
                //Separadores posibles en el fichero
                char[] separadores = { (char)32, (char)9 };

                string linea;
                double distanciaAnterior;
                Perfil perfil;
                string[] aux;

                //TRA - Variables del fichero
                double distanciaEje, abscisaCurvilinea, cota;
                string nomenclatura, codigo;

                superficie = new Superficie(Path.GetFileNameWithoutExtension(rutaFichero));
                superficies.Add(superficie);

                distanciaAnterior = -3;
                perfil = new Perfil();
                while (!sr.EndOfStream)
                {

                    linea = sr.ReadLine().Trim();
                    linea.Replace((char)44, (char)46);

                    aux = linea.Split(separadores, StringSplitOptions.RemoveEmptyEntries);

                    if (aux.Length < 3) { continue; }

                    if (!Utilidades.ParseDouble_Distance(aux[0], out abscisaCurvilinea, project)) { continue; }
                    if (!Utilidades.ParseDouble_Distance(aux[1], out distanciaEje, project)) { continue; }
                    if (!Utilidades.ParseDouble_Distance(aux[2], out cota, project)) { continue; }

                    // A new profile starts only when the station changes from the previous
                    // accepted line, so the same station appearing again later opens a second
                    // profile.
                    if (abscisaCurvilinea != distanciaAnterior)
                    {
                        perfil = new Perfil(abscisaCurvilinea);
                        superficie.perfiles.Add(perfil);
                    }

                    if (0 > distanciaEje)
                    {
                        nomenclatura = "I";
                    }
                    else if (0 < distanciaEje)
                    {
                        nomenclatura = "D";
                    }
                    else
                    {
                        nomenclatura = "C";
                    }

                    // Only a line with exactly four tokens carries its own code. Lines with three
                    // tokens, or with more than four, borrow the code of an earlier node at the
                    // same offset.
                    if (aux.Length == 4)
                    {
                        codigo = "x" + nomenclatura + "_" + aux[3];
                    }
                    else
                    {
                        codigo = buscarCodigoAnterior(superficie, distanciaEje);
                    }

                    perfil.nodos.Add(new NodoPerfil(distanciaEje, cota, codigo));

                    // This is updated only for accepted lines, so skipped lines do not split a
                    // profile.
                    distanciaAnterior = abscisaCurvilinea;
                }

            }
            finally
            {
                sr.Close();
            }
            return 1;
        }


        /// <summary>
        /// Only lines with exactly nine tokens are used, and of those only the first three fields:
        /// station, offset and elevation. Profiles are grouped the same way as in leerFicheroTRA.
        /// </summary>
        public int leerFicheroTXTINROADS(string rutaFichero, IProject project)
        {
            //Variables del fichero
            double distanciaEje, abscisaCurvilinea, cota;
            string nomenclatura;
            //Limpiar el vector de superficies
            superficies.Clear();
            double distanciaAnterior;

            StreamReader sr = new StreamReader(rutaFichero);

            Superficie superficie = new Superficie(Path.GetFileNameWithoutExtension(rutaFichero));
            try
            {
                //Separadores posibles en el fichero
                char[] separadores = { (char)32, (char)9 };

                string linea;
                string[] aux;

                superficies.Add(superficie);
                distanciaAnterior = -3;
                Perfil perfil = new Perfil();

                while (!sr.EndOfStream)
                {

                    linea = sr.ReadLine().Trim();
                    linea.Replace((char)44, (char)46);

                    aux = linea.Split(separadores, StringSplitOptions.RemoveEmptyEntries);

                    if (aux.Length != 9) { continue; }

                    if (!Utilidades.ParseDouble_Distance(aux[0], out abscisaCurvilinea, project)) { continue; }
                    if (!Utilidades.ParseDouble_Distance(aux[1], out distanciaEje, project)) { continue; }
                    if (!Utilidades.ParseDouble_Distance(aux[2], out cota, project)) { continue; }

                    if (abscisaCurvilinea != distanciaAnterior)
                    {
                        perfil = new Perfil(abscisaCurvilinea);
                        superficie.perfiles.Add(perfil);
                    }

                    if (0 > distanciaEje)
                    {
                        nomenclatura = "I";
                    }
                    else if (0 < distanciaEje)
                    {
                        nomenclatura = "D";
                    }
                    else
                    {
                        nomenclatura = "C";
                    }

                    // The PT_ placeholder is replaced by generarCodigosSuperficie after the file
                    // is read, for the nodes it codes.
                    perfil.nodos.Add(new NodoPerfil(distanciaEje, cota, "PT_" + nomenclatura + "_"));
                    distanciaAnterior = abscisaCurvilinea;

                }
            }
            finally
            {
                sr.Close();
            }

            // This runs after the finally block, so codes are generated only once the whole file
            // has been read.
            generarCodigosSuperficie(superficie);

            return 1;
        }
    }
}
