/*
 * Extension helpers for the user model: label formatting, listing the measurements a group offers,
 * routing blob-replace handling to the host, and collecting setting changes so they can be
 * committed together. Initialize, which the UserModel constructor calls, stores the UI services
 * that HandleBlobExistsExceptionAndDoReplaceIfRequested uses, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Com.AudioMeasurement.Statevars;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
   public static class UserModelExtensions
   {
      static IAPxAppUiServices _uiServices;

      internal static void Initialize(IAPxHostApplication hostApp)
      {
         _uiServices = hostApp.UiServices;
      }

      /// <summary>
      /// Appends a colon only when one is missing: "Gain" becomes "Gain:", while "Gain:" is
      /// returned unchanged. A null label throws NullReferenceException.
      /// </summary>
      public static string ToLabelFormat(this string label)
      {
         if (!label.EndsWith(":"))
            return label + ":";

         return label;
      }

      /// <summary>
      /// A type is listed when OmManager reports it as supported, it has an entry in
      /// MeasurementGroups, and its group flags include group. Its name comes from the _LongName
      /// resource, falling back to the plain resource string. For the Custom group the custom
      /// processing measurements are added too, and the whole list is then sorted by name.
      /// </summary>
      public static IEnumerable<AddMeasurementParams> GetAvailableMeasurements(this MeasurementGroup group)
      {
         var measurements = new List<AddMeasurementParams>();

         // An alias names a type that its first name lists already.
         foreach (MeasurementType type in Enum.GetValues(typeof (MeasurementType)).Cast<MeasurementType>().Distinct())
         {
            MeasurementGroup typeGroup;
            if (OmManager.Instance.IsMeasurementSupported(type) &&
                MeasurementGroups.Groups.TryGetValue(type, out typeGroup) &&
                typeGroup.HasFlag(group))
            {
               var s = ResourceService.GetStringWithModifier(type, "_LongName") ?? ResourceService.GetString(type);
               measurements.Add(new AddMeasurementParams(s, type, null));
            }
         }

         if (group == MeasurementGroup.Custom)
         {
            foreach (var cm in CustomProcessingManager.CustomMeasurements)
            {
               measurements.Add(new AddMeasurementParams(cm.MeasurementName, MeasurementType.Custom,cm));
            }
         }

         measurements.Sort(CompareMeasurementInfo);
         return measurements;
      }

      /// <summary>
      /// Orders by name using the invariant culture and ignoring case, so "thd" and "THD" compare
      /// equal, and List.Sort gives no defined order between them.
      /// </summary>
      static int CompareMeasurementInfo(AddMeasurementParams m1, AddMeasurementParams m2)
      {
         return string.Compare(m1.Name, m2.Name, StringComparison.InvariantCultureIgnoreCase);
      }

      /// <summary>
      /// Forwards to the UI services stored by Initialize, and the result comes from the host.
      /// </summary>
      public static bool HandleBlobExistsExceptionAndDoReplaceIfRequested(this BlobHandleExistsException blobEx,
                                                                             string fileName)
      {
         return _uiServices.HandleBlobExistsExceptionAndDoReplaceIfRequested(blobEx, fileName);
      }

      /// <summary>
      /// Adds to <paramref name="changes"/> the change that gives a setting of the user model
      /// <paramref name="newValue"/>, where its value differs, so that a dialog commits the changes
      /// of several settings together.
      /// </summary>
      public static void GenerateChange(this ISetting setting, object newValue, IList<DalleVex.Om.StatebaseServices.StatebaseChange> changes)
      {
         ((Setting)setting).AddStatebaseChanges(newValue, changes);
      }

   }
}
