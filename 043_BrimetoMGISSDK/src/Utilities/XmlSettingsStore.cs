/*
 * Settings are stored as attributes on one root element in a single XML file, with the setting
 * name as the attribute name and its text as the value. Every Load reads and parses the whole
 * file, and every Save reads it, sets one attribute and rewrites the file; nothing is cached here.
 * A missing file is first created with an empty root.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Brimeto.MGISSDK.Utilities
{
	public class XmlSettingsStore : SettingsStoreBase
	{
		private readonly string _settingsFilePath;

		public XmlSettingsStore(string settingsFilePath)
		{
			_settingsFilePath = settingsFilePath;
		}

		private XElement GetSettingsRoot()
		{
			if (!File.Exists(_settingsFilePath))
			{
				// The directory and an empty root file are created on first use, so a Load before
				// any Save returns defaults instead of failing.
				FileUtility.CreateDirectoryFromFilePath(_settingsFilePath);
				var root = new XElement("UserState");
				WriteToFile(root);
			}
			return XElement.Load(_settingsFilePath);
		}

		private string GetSetting(XElement root, XName element)
		{
			return root.Attributes()
				.Where(attributes => attributes.Name == element)
				.Select(attributes => attributes.Value)
				.SingleOrDefault();
		}

		private void SaveSetting(string name, Object value)
		{
			try
			{
				var xmlRoot = GetSettingsRoot();
				// A null value removes the attribute, since XElement.SetAttributeValue deletes it
				// on null.
				xmlRoot.SetAttributeValue(name, value);
				WriteToFile(xmlRoot);
			}
			catch (Exception exc)
			{
				// Failures are logged and not rethrown, so callers cannot tell whether the value
				// reached the file.
				Log.Instance.Error(string.Format("Failed to save setting '{0}' with value '{1}'", name, value.ToString() ?? "null"), exc);
			}
		}

		private void WriteToFile(XElement element)
		{
			// Only the root's name and attributes are copied, sorted by name, so the file's order
			// is the same whatever order settings were saved in; any child nodes are not written.
			var newRoot = new XElement(element.Name);
			if (element.HasAttributes)
			{
				foreach (var attribute in element.Attributes().OrderBy(a => a.Name.ToString()))
				{
					newRoot.SetAttributeValue(attribute.Name, attribute.Value);
				}
			}
			var settings = new XmlWriterSettings() { Indent = true, NewLineOnAttributes = true };
			using (var w = XmlWriter.Create(_settingsFilePath, settings))
			{
				newRoot.WriteTo(w);
			}
		}

		public override void Save(string name, int value)
		{
			SaveSetting(name, value);
		}

		public override void Save(string name, string value)
		{
			SaveSetting(name, value);
		}

		public override void Save(string name, bool value)
		{
			SaveSetting(name, value);
		}

		public override Int32 Load(string name, Int32 defaultValue)
		{
			Int32 retVal = defaultValue;
			var strVal = GetSetting(GetSettingsRoot(), name);
			if (!String.IsNullOrEmpty(strVal))
			{
				try
				{
					retVal = Int32.Parse(strVal);
				}
				catch
				{
					// default value already assigned
				}
			}
			return retVal;
		}

		public override String Load(string name, String defaultValue)
		{
			var strVal = GetSetting(GetSettingsRoot(), name);
			if (!String.IsNullOrEmpty(strVal))
			{
				return strVal;
			}
			return defaultValue;
		}

		public override Boolean Load(string name, Boolean defaultValue)
		{
			Boolean retVal = defaultValue;
			var strVal = GetSetting(GetSettingsRoot(), name);
			if (!String.IsNullOrEmpty(strVal))
			{
				try
				{
					retVal = Boolean.Parse(strVal);
				}
				catch
				{
					// default value already assigned
				}
			}
			return retVal;
		}
	}
}
