/*
 * Holds compile-time constants that name the styling run-time assembly and its string resources,
 * plus one resource customizer instance shared across the namespace.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.CodeDom;
using System.Security;
using System.Security.Policy;

namespace Infragistics.Win.AppStyling.RunTime
{
	using Infragistics;
	using Infragistics.Shared;
	using Infragistics.Win;
	
	using AppStylingSettingsCache = Infragistics.Win.AppStyling.RunTime.AppStylingSettingsCache;
	using APStrings = Infragistics.Win.AppStyling.RunTime.AppStylingRunTimeStringId;

	using EmbeddedStyleSheetData = Infragistics.Win.AppStyling.RunTime.ApplicationStyleSheetInfo.EmbeddedStyleSheetData;

	#region AssemblyRef
	internal class AssemblyRef
    {
		/// <summary>
		/// Root name of the embedded string resources, in the form a ResourceManager takes to find
		/// the matching .resources data.
		/// </summary>
		internal const string BaseResourceName = "Infragistics.Win.AppStyling.RunTime.strings";


		/// <summary>
		/// Private prefix that Design is built from, so the assembly family name appears once.
		/// </summary>
		private const string AssemblyPrefix = "Infragistics";

		/// <summary>
		/// Concatenated at compile time into a full assembly display name: simple name, version,
		/// neutral culture and public key token.
		/// </summary>
		public const string Design = AssemblyPrefix + ".Win.v22.2" + ".Design, Version=" + "22.2.20222.16, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string AssemblyName = "Infragistics.Win.AppStylistSupport.v22.2";
        internal const string AssemblyProduct = "Infragistics.Win.AppStylistSupport";
        internal const string AssemblyDescriptionBase = "Infragistics AppStylistSupport Control class library";
        internal const string Configuration = "Release";
        internal const string ProductTitleSuffix = "";

		
	}
    #endregion

	#region ResourceCustomizerLocator

	internal class ResourceCustomizerLocator
	{

		/// <summary>
		/// Built once by the static initializer before first use, then shared by every caller
		/// through this readonly field.
		/// </summary>
		internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();



	}
	#endregion
}
