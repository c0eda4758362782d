/*
 * Serializable state: an ExporterGroup, an ArrayList named MruFiles and a Hashtable named
 * FavoriteFormats.
 */
using System;
using System.Collections;
using Brimeto.Vce.Data.Interfaces;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	[Serializable]
	internal class CommandState
	{
		public ExporterGroup Group;

		public ArrayList MruFiles = new ArrayList();

		public Hashtable FavoriteFormats = new Hashtable();
	}
}
