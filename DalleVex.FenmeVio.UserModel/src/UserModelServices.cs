/*
 * Gives user-model code access to host UI features through a stored delegate that returns the
 * host's UI services, so each call uses whatever UI services the host returns at that moment.
 * Initialize stores that delegate and the system preferences and reads the clipboard operations
 * once. The other members need Initialize to have run, because before then the delegate and
 * properties are still null.
 */
using System;
using System.Drawing;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
   internal static partial class UserModelServices
   {
      static Func<IAPxAppUiServices> _hostUiServices;

      static UserModelServices()
      {
      }

      /// <summary>
      /// Called through Initialize(IAPxHostApplication) with the host's UI services (read from the
      /// host on each call) and its preferences.
      /// </summary>
      static void Initialize(Func<IAPxAppUiServices> hostUiServices, ISystemPreferences systemPreferences)
      {
         // Clipboard is taken from the UI services once, here, unlike the other members, which
         // call the delegate each time they are used.
         _hostUiServices = hostUiServices;
         Clipboard = hostUiServices().ClipboardOperations;
         SystemPreferences = systemPreferences;
      }

      internal static IClipboardOperations Clipboard
      {
         get; private set;
      }

      internal static ISystemPreferences SystemPreferences
      {
         get; private set;
      }

      internal static bool IsInARemoteCall
      {
         get { return _hostUiServices().IsInARemoteCall; }
      }

      internal static Image GetImageFromStream(Stream stream)
      {
         return _hostUiServices().GetImageFromStream(stream);
      }

      internal static string GetTextAsRtf(string text, bool isRtf = false, bool useNewFormat = false)
      {
         return _hostUiServices().GetTextAsRtf(text, isRtf, useNewFormat);
      }

      internal static string GetRtfAsText(string rtf, bool useNewFormat = false)
      {
         return _hostUiServices().GetRtfAsText(rtf, useNewFormat);
      }

      /// <summary>
      /// Same as GetTextAsRtf with useNewFormat fixed to false.
      /// </summary>
      internal static string TextToPromptRtf(string text, bool isRtf)
      {
         return _hostUiServices().GetTextAsRtf(text, isRtf, false);
      }

      internal static Size GetTextSize(string text, Font font)
      {
         return _hostUiServices().GetTextSize(text, font);
      }

      internal static void AddImageDataToReportPackage(string imageId, byte[] imageData, string imgFormat)
      {
         _hostUiServices().AddImageDataToReportPackage(imageId, imageData, imgFormat);
      }

      internal static void RemoveImageDataFromReportPackage(string imageId)
      {
         _hostUiServices().RemoveImageDataFromReportPackage(imageId);
      }

      internal static string ApplicationName
      {
         get { return _hostUiServices().ApplicationName; }
      }

      internal static string ApplicationVersion
      {
         get { return _hostUiServices().ApplicationFullVersion; }
      }
   }
}
