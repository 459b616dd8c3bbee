/*
 * Looks up localized strings for enum values and other keys from embedded resources in the key
 * type's own assembly. The resource key is the type's short name, a dot, then the enum's
 * CanonicalName() or, for non-enums, ToString(). Both public lookups call
 * GetResourceManagerForType. That method searches the manifest resources under a lock and keeps
 * two static collections shared by every call. GetString falls back to the canonical name when no
 * entry exists; GetStringWithModifier returns null instead.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;
using System.Reflection;

namespace DalleVex.API
{
	/// <summary>
	/// Service to get international strings
	/// </summary>
	static class ApiResourceService
	{
		#region Fields

		/// <summary>
		/// Holds types whose search threw MissingManifestResourceException, so later lookups for
		/// them skip the scan.
		/// </summary>
		private static List<Type> typesWithoutResourcesTable;
		/// <summary>
		/// Caches managers found by the second search loop, keyed by type; managers from the first
		/// loop are returned without being stored.
		/// </summary>
		private static Dictionary<Type, ResourceManager> additionalResourcesTable;

		#endregion

		#region Methods

		/// <summary>
		/// Tries resources named after the key type first, then any ".resources" resource. It
		/// returns the first manager holding the key's string. If none holds it, the result is the
		/// last manager built, or null if none was built.
		/// </summary>
		private static ResourceManager GetResourceManagerForType(object key)
		{
			// Locking on the type object serializes the lazy creation of both shared collections
			// and all use of them.
			lock (typeof(ApiResourceService))
			{
				if (additionalResourcesTable == null)
				{
					additionalResourcesTable = new Dictionary<Type, ResourceManager>();
				}
				if (typesWithoutResourcesTable == null)
				{
					typesWithoutResourcesTable = new List<Type>();
				}
				Type keyType = key.GetType();
				ResourceManager resourceManager = null;
				if (additionalResourcesTable.ContainsKey(keyType))
				{
					resourceManager = additionalResourcesTable[keyType];
				}
				if (resourceManager == null && !typesWithoutResourcesTable.Contains(keyType))
				{
					try
					{
						Assembly runningAssembly = keyType.Assembly;
						string[] resourceNames = runningAssembly.GetManifestResourceNames();
						foreach (string resourceName in resourceNames)
						{
							// Prefix match, so "Namespace.Type.resources" matches a type whose
							// full name is "Namespace.Type".
							if (resourceName.StartsWith(keyType.FullName))
							{
								resourceManager = new ResourceManager(keyType);
								try
								{
									string keyName = (key as Enum)?.CanonicalName() ?? key.ToString();
									string valueKey = key.GetType().Name + "." + keyName;
									if (resourceManager.GetString(valueKey) != null)
									{
										return resourceManager;
									}
								}
								catch (Exception)
								{
								}
							}
						}

						foreach (string resourceName in resourceNames)
						{
							if (resourceName.Contains(".resources"))
							{
								// The base name is the resource name cut at ".resources", so
								// "X.Strings.resources" gives "X.Strings".
								resourceManager = new ResourceManager(resourceName.Substring(0, resourceName.IndexOf(".resources")), keyType.Assembly);
								// Passing createIfNotExists and tryParents as true loads the set
								// and falls back to parent cultures; a null set skips this
								// candidate.
								ResourceSet resourceSet = resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
								if (resourceSet != null)
								{
									try
									{
										string keyName = (key as Enum)?.CanonicalName() ?? key.ToString();
										string valueKey = key.GetType().Name + "." + keyName;
										if (resourceManager.GetString(valueKey) != null)
										{
											additionalResourcesTable.Add(keyType, resourceManager);
											return resourceManager;
										}
									}
									catch (ArgumentNullException)
									{
									}
									catch (InvalidOperationException)
									{
									}
									catch (MissingManifestResourceException)
									{
									}
									catch (NotSupportedException)
									{
									}
									catch (ArgumentException)
									{
									}
								}
							}
						}
					}
					catch (MissingManifestResourceException)
					{
						resourceManager = null;
						// Remembering the type makes future calls return null without scanning
						// again.
						typesWithoutResourcesTable.Add(keyType);
					}
				}
				return resourceManager;
			}
		}

		/// <summary>
		/// Gets a string from the resources
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>The string</returns>
		public static string GetString(Enum key)
		{
			ResourceManager manager = GetResourceManagerForType(key);
			if (manager != null)
			{
				string keyName = key?.CanonicalName() ?? key.ToString();
				string valueKey = key.GetType().Name + "." + keyName;
				string value = manager.GetString(valueKey);
				if (value != null)
				{
					// Interning makes repeated lookups of equal text share one instance.
					return string.Intern(value);
				}
			}

			// This fallback runs when there is no manager or no entry.
			return string.Intern(key.CanonicalName());
		}

		/// <summary>
		/// Gets a string from the resources
		/// </summary>
		/// <param name="key">Key</param>
		/// <param name="modifier">Suffix appended to the resource key</param>
		/// <returns>The string</returns>
		public static string GetStringWithModifier(object key, string modifier)
		{
			ResourceManager manager = GetResourceManagerForType(key);
			if (manager != null)
			{
				string keyName = (key as Enum)?.CanonicalName() ?? key.ToString();
				// The modifier is appended directly, so "T.A" with modifier "Short" becomes
				// "T.AShort".
				string valueKey = key.GetType().Name + "." + keyName + modifier;
				string value = manager.GetString(valueKey);
				if (value != null)
				{
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets a string from the resources
		/// </summary>
		/// <param name="key">Key</param>
		/// <param name="args">Parameters of the string</param>
		/// <returns>The string</returns>
		public static string GetString(Enum key, params object[] args)
		{
			// The localized text, or the fallback name, is the format string; args fill its {0},
			// {1}… placeholders.
			return string.Format(GetString(key), args);
		}

		#endregion
	}
}
