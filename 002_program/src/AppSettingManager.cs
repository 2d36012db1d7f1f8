/*
 * Mirrors the application-scoped settings of the generated Settings class into an XML file in the
 * machine-level isolated storage, so that their values can be changed at run time.
 * InitAppSettingManager builds this file, adding a setting element with default and actual
 * children for each application-scoped property and refreshing both children when the compiled
 * default has changed. Readers and writers find a setting by an XPath on its name attribute, load
 * the whole document, change one node and write the document back with FileMode.Truncate. The
 * getters build the file on demand when it is missing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Xml.XPath;


namespace Program
{
	public static class AppSettingManager
	{
		const string APPSTORAGEFILE = "AppStorageFile.xml";

		public static void InitAppSettingManager()
		{
			List<SettingCopy> ListaSetting = new List<SettingCopy>();

			SettingsPropertyCollection properties = Program.Properties.Settings.Default.Properties;
			foreach (SettingsProperty sp in properties)
			{
				SettingsAttributeDictionary Attributtilista = sp.Attributes;
				foreach (System.Collections.DictionaryEntry kvp in Attributtilista)
				{
					// A property is copied only if one of its attributes has exactly the type
					// ApplicationScopedSettingAttribute, so user-scoped settings are left out.
					if (kvp.Value.GetType() == typeof(ApplicationScopedSettingAttribute)) //ApplicationScopedSettingAttribute trovato!
					{
						SettingCopy sc = new SettingCopy { PName = sp.Name, PType = sp.PropertyType, DefaultValue = sp.DefaultValue };
						ListaSetting.Add(sc);
					}
				}
			}

			// With no application-scoped settings, the storage file is neither created nor
			// rewritten.
			if (ListaSetting.Count == 0)
				return;

			//Controlla l'esistenza del file locale che stoccherà le proprietà.
			if (!Exists(APPSTORAGEFILE))
			{
				XDocument Dummy = new XDocument(new XDeclaration("1.0", "UTF-8", "true"), new XComment("Writable mirror of Application Setting in Isolated Storage"), new XElement("settings"));
				SaveXmlFileInStorage(APPSTORAGEFILE, Dummy, FileMode.Create);
			}

			XDocument XDoc = GetXmlFileFromIsolateStorage(APPSTORAGEFILE);

			foreach (SettingCopy currentSetting in ListaSetting)
			{
				// SingleOrDefault gives null for a name not stored yet, and throws if the file
				// holds two elements with that name.
				XElement xmlNodeInStorage = XDoc.XPathSelectElements("settings/setting[@name='" + currentSetting.PName + "']").Select(n => n).SingleOrDefault();

				if (null == xmlNodeInStorage)
				{
					XElement newSetting = new XElement("setting", new XAttribute("name", currentSetting.PName), new XAttribute("type", currentSetting.PType.ToString()),
						 new XElement("default", currentSetting.DefaultValue), new XElement("actual", currentSetting.DefaultValue));

					XElement node = XDoc.XPathSelectElements("settings").Select(n => n).SingleOrDefault();
					node.Add(newSetting);
				}
				else
				{
					XElement defaultXml = xmlNodeInStorage.XPathSelectElements("default").Select(n => n).SingleOrDefault();
					// When the compiled default differs from the stored one, actual is overwritten
					// as well, so a run-time change is lost once the default is edited; for
					// example, stored default "10", actual "25", new default "20" leaves both at
					// "20". If the defaults match, actual keeps its value.
					if (null != defaultXml)
						if (defaultXml.Value != currentSetting.DefaultValue.ToString())
						{
							defaultXml.Value = currentSetting.DefaultValue.ToString();
							XElement actualXml = xmlNodeInStorage.XPathSelectElements("actual").Select(n => n).Single();
							actualXml.Value = currentSetting.DefaultValue.ToString();
						}
				}
			}

			// Truncate needs an existing file, which the creation step above ensures.
			SaveXmlFileInStorage(APPSTORAGEFILE, XDoc, FileMode.Truncate);
		}


		public static string GetApplicationSettingActual(string name)
		{
			string xpath = string.Format("settings/setting[@name='{0}']/actual", name);
			string result = GetApplicationSetting(xpath);
			return result;
		}

		public static string GetApplicationSettingDefault(string name)
		{
			string xpath = string.Format("settings/setting[@name='{0}']/default", name); 
 			string result = GetApplicationSetting(xpath);
			return result;
		}

		private static string GetApplicationSetting(string xpath)
		{
			// A missing file gives null here, so the whole mirror is built before the lookup is
			// tried again.
			XDocument xDoc = GetXmlFileFromIsolateStorage(APPSTORAGEFILE);
			if (xDoc == null)
			{
				InitAppSettingManager();
				xDoc = GetXmlFileFromIsolateStorage(APPSTORAGEFILE);
			}

			// Single throws when no element matches, for example for an unknown or user-scoped
			// name, and also when more than one matches.
			XElement xParentElement = xDoc.XPathSelectElements(xpath).Select(n => n).Single();
			return xParentElement.Value;			
		}



		public static void SetApplicattionSettingActual(string appSettingName, string value)
		{		
			XDocument xDoc = GetXmlFileFromIsolateStorage(APPSTORAGEFILE);
			string xpath = string.Format("settings/setting[@name='{0}']/actual", appSettingName);
			XElement xParentElement = xDoc.XPathSelectElements(xpath).Select(n => n).Single();
			xParentElement.Value = value;

			SaveXmlFileInStorage(APPSTORAGEFILE, xDoc, FileMode.Truncate);			
		}

		public static String ResetApplicationSettingActualToDefault(string appSettingName) 
		{
			XDocument xDoc = GetXmlFileFromIsolateStorage(APPSTORAGEFILE);

			string xpath = string.Format("settings/setting[@name='{0}']/default", appSettingName);
			// The value is read from the settings class through its indexer, not from the stored
			// default, so both children take whatever that class reports now.
			string value = Properties.Settings.Default[appSettingName].ToString();

			XElement xDefaultElement = xDoc.XPathSelectElements(xpath).Select(n => n).Single();
			xDefaultElement.Value = value;

			xpath = string.Format("settings/setting[@name='{0}']/actual", appSettingName);
			XElement xActualtElement = xDoc.XPathSelectElements(xpath).Select(n => n).Single();
			xActualtElement.Value = value;

			SaveXmlFileInStorage(APPSTORAGEFILE, xDoc, FileMode.Truncate);

			return xActualtElement.Value;
		}


		public static bool Exists(string isolatedfilename)
		{
			// The machine store for the assembly is opened on each call, so the file is shared by
			// every user of the machine.
			using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
			{
				// GetFileNames treats its argument as a search pattern; any match counts as
				// existing.
				string[] files = storage.GetFileNames(isolatedfilename);
				return files.Length != 0;
			}
		}

		private static XDocument GetXmlFileFromIsolateStorage(string filename)
		{
			if (!Exists(filename))
				return null;

			using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
			{
				using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, FileMode.Open, storage))
				{
					StreamReader reader = new StreamReader(stream);
					XDocument result = XDocument.Load(reader);
					return result;
				}
			}
		}

		private static void SaveXmlFileInStorage(string filename, XDocument xdoc, FileMode mode)
		{
			using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
			{
				using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(filename, mode, storage))
				{
					StreamWriter writer = new StreamWriter(stream);
					xdoc.Save(writer);
				}
			}
		}


	}


	/// <summary>
	/// Holds the name, declared type and default value of one application-scoped property, gathered
	/// before the XML file is opened.
	/// </summary>
	public class SettingCopy
	{
		public string PName { get; set; }
		public Type PType { get; set; }
		public object DefaultValue { get; set; }
	}
}
