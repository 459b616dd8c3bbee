/*
 * Starts the user model services from a host application's UI services and system preferences.
 */
namespace DalleVex.FenmeVio.UserModel
{
   internal static partial class UserModelServices
   {
      public static void Initialize(IAPxHostApplication hostApp)
      {
         // The lambda reads UiServices whenever it is invoked; SystemPreferences is read once,
         // here.
         Initialize(() => hostApp.UiServices, hostApp.SystemPreferences);
      }
   }
}
