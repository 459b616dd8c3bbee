using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
   using API2 = DalleVex.API;   // the interfaces these wrappers name as API2.IXxx
   /// <summary>
   /// Start Stop Sweep parameters
   /// </summary>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
   public sealed class StartStopSweepParameters
   {
      internal readonly API2.IStartStopSweepParameters Instance;

      internal StartStopSweepParameters(API2.IStartStopSweepParameters instance)
      {
         this.Instance = instance;
      }

      /// <summary>
      /// Sweep start point setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Design", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="DoubleSetting.Start", Justification="For binary code compatibility we cannot change the name of this property.")]
      public DoubleSetting Start
      {
         get
         {
            return new DoubleSetting(this.Instance.Start);
         }
      }

      /// <summary>
      /// Sweep stop point setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="global::DalleVex.API.DoubleSetting")]
      public DoubleSetting Stop
      {
         get
         {
            return new DoubleSetting(this.Instance.Stop);
         }
      }

      /// <summary>
      /// Number of points
      /// </summary>
      public int NumberOfPoints
      {
         get
         {
            return ((API2.ISweepParameters)this.Instance).NumberOfPoints;
         }
         set
         {
            ((API2.ISweepParameters)this.Instance).NumberOfPoints = value;
         }
      }

      /// <summary>
      /// Step type
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId="StepType", Justification="For binary code compatibility we cannot change the name of this property.")]
      public SweepStepType StepType
      {
         get
         {
            return ((API2.ISweepParameters)this.Instance).StepType;
         }
         set
         {
            ((API2.ISweepParameters)this.Instance).StepType = value;
         }
      }

      /// <summary>
      /// Step size setting
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", MessageId="global::DalleVex.API.DoubleSetting")]
      public DoubleSetting StepSize
      {
         get
         {
            return new DoubleSetting(((API2.ISweepParameters)this.Instance).StepSize);
         }
      }

      /// <summary>
      /// The sweep points are the current sweep. When the step type
      /// is changed, that corrisponding algorithm is used to calculate the sweep points.
      /// Setting this value to something else will result in the sweep type being set to Custom.
      /// </summary>
      public double[] SweepPoints
      {
         get
         {
            return ((API2.ISweepParameters)this.Instance).SweepPoints;
         }
         set
         {
            ((API2.ISweepParameters)this.Instance).SweepPoints = value;
         }
      }

      /// <summary>
      /// Exports the sweep points to a .txt file.
      /// </summary>
      /// <param name="fileName">The path of the .txt file to export to.</param>
      public void ExportSweepPoints(System.String fileName)
      {
         ((API2.ISweepParameters)this.Instance).ExportSweepPoints(fileName);
      }

      /// <summary>
      /// Imports the sweep points from a .txt file.
      /// </summary>
      /// <param name="fileName">The path of the file to import from.</param>
      public void ImportSweepPoints(System.String fileName)
      {
         ((API2.ISweepParameters)this.Instance).ImportSweepPoints(fileName);
      }
   }
}
