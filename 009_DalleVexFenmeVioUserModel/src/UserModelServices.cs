using System.Drawing;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
   /// <summary>
   /// Static facade over the host's UI services. Every member except the constructor dereferences
   /// the stored host, so Initialize must run before anything here is used.
   /// </summary>
   internal static class UserModelServices
   {
      static IAPxHostApplication _hostApp;

      static UserModelServices()
      {
      }

      /// <summary>
      /// Called from the UserModel constructor before anything else needs these services. Clipboard
      /// and SystemPreferences are captured once here, while the other members read through the
      /// host on each call.
      /// </summary>
      public static void Initialize(IAPxHostApplication hostApp)
      {
         _hostApp = hostApp;
         Clipboard = hostApp.UiServices.ClipboardOperations;
         SystemPreferences = hostApp.SystemPreferences;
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
         get { return _hostApp.UiServices.IsInARemoteCall; }
      }

      internal static Image GetImageFromStream(Stream stream)
      {
         return _hostApp.UiServices.GetImageFromStream(stream);
      }

      internal static string GetTextAsRtf(string text, bool isRtf = false, bool useNewFormat = false)
      {
         return _hostApp.UiServices.GetTextAsRtf(text, isRtf, useNewFormat);
      }

      internal static string GetRtfAsText(string rtf, bool useNewFormat = false)
      {
         return _hostApp.UiServices.GetRtfAsText(rtf, useNewFormat);
      }

      /// <summary>
      /// Unlike GetTextAsRtf, this always passes false for useNewFormat, so prompt text keeps the
      /// older RTF format.
      /// </summary>
      internal static string TextToPromptRtf(string text, bool isRtf)
      {
         return _hostApp.UiServices.GetTextAsRtf(text, isRtf, false);
      }

      internal static Size GetTextSize(string text, Font font)
      {
         return _hostApp.UiServices.GetTextSize(text, font);
      }

      internal static void AddImageDataToReportPackage(string imageId, byte[] imageData, string imgFormat)
      {
         _hostApp.UiServices.AddImageDataToReportPackage(imageId, imageData, imgFormat);
      }

      internal static void RemoveImageDataFromReportPackage(string imageId)
      {
         _hostApp.UiServices.RemoveImageDataFromReportPackage(imageId);
      }

      internal static string ApplicationName
      {
         get { return _hostApp.UiServices.ApplicationName; }
      }

      internal static string ApplicationVersion
      {
         get { return _hostApp.UiServices.ApplicationFullVersion; }
      }
   }
}
