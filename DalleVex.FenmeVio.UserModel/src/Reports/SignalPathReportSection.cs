/*
 * Builds the sections of an XML report. A signal path section owns measurement sections, and the
 * summary, instrument, status, text and title sections each write their own attributes. A
 * SignalPathReportSection prunes its children by tag or by a list of live contexts, orders them by
 * a reference list, and serializes each included child into a matching existing node or a newly
 * appended one. SummaryReportSection groups pass/fail results per signal path and derives an
 * overall result. Single quotes in names become &apos; before the names go into attributes or
 * single-quoted XPath predicates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Reports
{
	public class SignalPathReportSection : ReportSection
	{
		private readonly string signalPathName;
		/// <summary>
		/// Children in report order. This section disposes each child when the child is removed or
		/// when the section itself is disposed.
		/// </summary>
		private readonly System.Collections.Generic.List<MeasurementReportSection> measurementSections = new System.Collections.Generic.List<MeasurementReportSection>();

		public SignalPathReportSection(string signalPathName) : base(signalPathName)
		{
			this.signalPathName = signalPathName;
		}

		/// <summary>
		/// The section is included only if at least one child would be, so a path with no children
		/// is left out.
		/// </summary>
		public override bool IncludeSectionInReport(ReportContents contents)
		{
			foreach (var section in measurementSections)
			{
				if (section.IncludeSectionInReport(contents))
					return true;
			}

			return false;
		}

		public override string SectionTagName => "SignalPath";

		protected override ReportSectionType SectionType => ReportSectionType.SignalPath;

		protected override string SectionFieldName => signalPathName.Replace("'", "&apos;");

		/// <summary>
		/// Appends the child at the end; only SortMeasurements changes the order afterwards.
		/// </summary>
		public ReportSection AddMeasurementSection(string sigpath, string measurement, MeasurementType? measurementType, int sequenceIndex)
		{
			var section = new MeasurementReportSection(sigpath, measurement, measurementType, sequenceIndex);
			measurementSections.Add(section);
			return section;
		}

		/// <summary>
		/// Tags are compared with ==, not Equals. Matches are collected first because removing
		/// items while enumerating the list would throw.
		/// </summary>
		public void RemoveMeasurementIfTagMatches(object tag)
		{
			var removeItems = new System.Collections.Generic.List<MeasurementReportSection>();
			foreach (var section in measurementSections)
			{
				if (section.Tag == tag)
					removeItems.Add(section);
			}

			foreach (var rem in removeItems)
			{
				measurementSections.Remove(rem);
				rem.Dispose();
			}
		}

		/// <summary>
		/// Keeps only children whose tag equals one of the given contexts under ==. An empty
		/// sequence removes and disposes every child. The contexts are enumerated once per child.
		/// </summary>
		public void RemoveDeletedMeasurements(IEnumerable<MeasurementContextKind> contexts)
		{
			var removeItems = new System.Collections.Generic.List<MeasurementReportSection>();
			foreach (var section in measurementSections)
			{
				var found = false;
				foreach (var context in contexts)
				{
					if (section.Tag == context)
					{
						found = true;
						break;
					}
				}

				if (!found)
					removeItems.Add(section);
			}

			foreach (var rem in removeItems)
			{
				measurementSections.Remove(rem);
				rem.Dispose();
			}
		}

		/// <summary>
		/// Orders children by their tag's position in the given list. A tag not in the list gets
		/// IndexOf -1 and sorts before all listed tags. Example: list [B, A] with children A, C, B
		/// gives C, B, A.
		/// </summary>
		public void SortMeasurements(System.Collections.Generic.IList<MeasurementContextKind> orderedListOfMeasurements)
		{
			// A snapshot of the order before sorting serves as the tie-breaker, because List.Sort
			// is not stable.
			var originalOrder = new System.Collections.Generic.List<MeasurementReportSection>(measurementSections);
			measurementSections.Sort((section1, section2) =>
				{
					var index1 = orderedListOfMeasurements.IndexOf((MeasurementContextKind)section1.Tag);
					var index2 = orderedListOfMeasurements.IndexOf((MeasurementContextKind)section2.Tag);
					// On equal positions the list order from before the sort decides, which
					// keeps ties in place.
					if (index1 == index2)
					{
						return originalOrder.IndexOf(section1).CompareTo(originalOrder.IndexOf(section2));
					}

					return index1.CompareTo(index2);
				});
		}

		/// <summary>
		/// Writes only the children that would be included. Each child reuses the node its
		/// LocalXPath finds under parentNode, and otherwise a new element named by its tag is
		/// appended. Serializing into an already filled document therefore refills the existing
		/// nodes instead of adding copies.
		/// </summary>
		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
		{
			parentNode.SetAttribute("Element", SectionTagName);
			for (int i = 0; i < measurementSections.Count; i++)
			{
				var section = measurementSections[i];

				if (section.IncludeSectionInReport(contents))
				{
					var node = (XmlElement)parentNode.SelectSingleNode(section.LocalXPath);
					if (node == null)
					{
						node = doc.CreateElement(section.SectionTagName);
						parentNode.AppendChild(node);
					}

					section.SerializeReportData(doc, withImages, contents, node);
				}
			}
		}

		public override bool IsEmpty => measurementSections.Count == 0;

		/// <summary>
		/// Disposes the children before clearing the list, then calls the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (var measSection in measurementSections)
				{
					measSection.Dispose();
				}

				measurementSections.Clear();
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A single measurement under a signal path. Its title joins path and measurement, so "A" and
	/// "B" give "A : B", and the sequence index passed in becomes SectionIndex.
	/// </summary>
	internal class MeasurementReportSection : ReportSection
	{
		private readonly string measurementName;

		private readonly MeasurementType? measurementType;

		private readonly int index;

		public MeasurementReportSection(string signalPath, string measurement, MeasurementType? type, int index)
			: base(string.Format("{0} : {1}", signalPath, measurement))
		{
			measurementName = measurement;
			measurementType = type;
			this.index = index;
		}

		public override string SectionTagName => "Measurement";

		protected override ReportSectionType SectionType => ReportSectionType.Measurement;

		protected override string SectionFieldName => measurementName.Replace("'", "&apos;");

		protected override int SectionIndex => index;

		/// <summary>
		/// A generator block size measurement always shows in the overview. Otherwise the section
		/// appears if any result fits the requested contents, or if it has an error.
		/// </summary>
		public override bool IncludeSectionInReport(ReportContents contents)
		{
			if (contents == ReportContents.Overview && measurementType == MeasurementType.GeneratorBlockSize)
				return true;

			foreach (var r in Results)
			{
				if (r.IncludeInReport(contents))
					return true;
			}

			if (HasError)
				return true;

			return false;
		}

		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
		{
			// A measurement with an error writes its results with ReportContents.All, so nothing
			// is filtered out. A null measurement type gives an empty Element attribute.
			if (HasError)
				contents = ReportContents.All;
			parentNode.SetAttribute("Element", measurementType.ToString());
			
			base.SerializeResults(doc, parentNode, withImages, contents);
		}
	}

	/// <summary>
	/// Keeps signal paths in first-seen order, each with its measurements' pass/fail. A message and
	/// image given to the constructor replace the computed overall result.
	/// </summary>
	public class SummaryReportSection : ReportSection
	{
		private readonly System.Collections.Generic.List<SummarySignalPath> signalPaths =
			new System.Collections.Generic.List<SummarySignalPath>();

		private readonly SimpleSummaryInfo simpleSummaryInfo;
		public SummaryReportSection() : base(UserModelResources.Summary)
		{
		}

		public SummaryReportSection(string passFailMessage, UserModelImageDescriptor passFailImage) : base(UserModelResources.Summary)
		{
			simpleSummaryInfo = new SimpleSummaryInfo(passFailMessage, passFailImage);
		}

		public override string SectionTagName => "Summary";

		protected override ReportSectionType SectionType => ReportSectionType.Summary;

		public override bool IsEmpty => false; // We always want to include the initial sections

		// fieldNameIndex is an index to differentiate 
		// measurements with the same name
		public void AddMeasurement(SignalPathKind signalPath, string measurementName, MeasurementType measurementType, string passFailMsg, UserModelImageDescriptor passFailImg, bool passed, int fieldNameIndex)
		{
			// Signal paths are matched with ==, and a path is created on first use, so all
			// measurements for one path share one entry.
			SummarySignalPath summarySignalPath = null;
			foreach (var path in signalPaths)
			{
				if (path.SignalPath == signalPath)
				{
					summarySignalPath = path;

					break;
				}
			}

			if (summarySignalPath == null)
			{
				summarySignalPath = new SummarySignalPath(signalPath);
				signalPaths.Add(summarySignalPath);
			}

			summarySignalPath.AddMeasurement(measurementName, measurementType, passFailMsg, passFailImg, passed, fieldNameIndex);
		}

		/// <summary>
		/// Each path gets a 1-based DataField number. The computed overall result is pass only if
		/// every measurement of every path passed, and it is also pass when there are no paths.
		/// </summary>
		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImaes, ReportContents contents)
		{
			bool allPassed = true;
			for (int i = 0; i < signalPaths.Count; i++)
			{
				var sp = signalPaths[i];

				sp.SerializeToXml(doc, parentNode, i + 1);
				if (!sp.Passed)
					allPassed = false;
			}

			UserModelImageDescriptor pass;
			string passMessage;
			if (simpleSummaryInfo == null)
			{
				pass = allPassed ? UserModelImageDescriptor.ResultPass : UserModelImageDescriptor.ResultFail;
				passMessage = allPassed ? UserModelResources.ResultPass : UserModelResources.ResultFail;
			}
			else
			{
				pass = simpleSummaryInfo.PassFailImage;
				passMessage = simpleSummaryInfo.PassFailMessage;
			}

			parentNode.SetAttribute("Name", Core.ResourceService.GetString(ReportLabel.Result));
			parentNode.SetAttribute("Value", passMessage);
			// The image is stored as the enum's integer value.
			parentNode.SetAttribute("Image", ((int)pass).ToString());
		}

		private class SimpleSummaryInfo
		{
			public readonly string PassFailMessage;

			public readonly UserModelImageDescriptor PassFailImage;

			public SimpleSummaryInfo(string msg, UserModelImageDescriptor img)
			{
				PassFailMessage = msg;
				PassFailImage = img;
			}
		}

		private class SummarySignalPath
		{
			public readonly string Name;
			public readonly SignalPathKind SignalPath;
			private readonly System.Collections.Generic.List<SummaryMeasurement> measurements;

			public SummarySignalPath(SignalPathKind signalPath)
			{
				Name = signalPath.Name.Value;
				SignalPath = signalPath;
				measurements = new System.Collections.Generic.List<SummaryMeasurement>();
			}

			public void AddMeasurement(string measurementName, MeasurementType measurementType, string passFailMsg, UserModelImageDescriptor passFailImg, bool passed, int fieldNameIndex)
			{
				measurements.Add(new SummaryMeasurement(measurementName, measurementType, passFailMsg, passFailImg, passed, fieldNameIndex));
			}

			/// <summary>
			/// True when no measurement failed, including when there are none.
			/// </summary>
			public bool Passed
			{
				get
				{
					foreach (var measurement in measurements)
					{
						if (!measurement.Passed)
							return false;
					}

					return true;
				}
			}

			public void SerializeToXml(XmlProtectedDocument doc, XmlNode parentNode, int signalPathIndex)
			{
				// Reuses the FieldNameIndex-th node with the same escaped name, since XPath
				// positions start at 1. This lets same-named paths map to separate nodes. An index
				// of 0 or less matches nothing, so a new node is appended.
				var node = parentNode.SelectSingleNode($"SignalPath[@FieldName='{Name.Replace("'", "&apos;")}'][{SignalPath.FieldNameIndex}]") as XmlElement;
				if (node == null)
				{
					node = doc.CreateElement("SignalPath");
					parentNode.AppendChild(node);
				}

				node.SetAttribute("DataField", $"SignalPath{signalPathIndex}");
				node.SetAttribute("FieldName", Name.Replace("'", "&apos;"));
				node.SetAttribute("Name", Name);
				node.SetAttribute("Element", "SignalPath");

				//this gives each measurement of the same type within a signal path its own DataField count
				var typeCounts = new System.Collections.Generic.Dictionary<MeasurementType, int>();
				foreach (var measurement in measurements)
				{
					var type = measurement.MeasurementType;

					// Example: measurement types A, B, A get counts 1, 1 and 2, giving DataField
					// values A1, B1 and A2.
					if (typeCounts.ContainsKey(type))
						++typeCounts[type];
					else
						typeCounts[type] = 1;

					measurement.SerializeToXml(doc, node, typeCounts[type]);
				}
			}

			private class SummaryMeasurement
			{
				public readonly string Name;

				public readonly string PassFailMessage;

				public readonly UserModelImageDescriptor PassFailImage;

				public readonly bool Passed;

				public readonly MeasurementType MeasurementType;

				public SummaryMeasurement(string name, MeasurementType measurementType, string passFailMsg, UserModelImageDescriptor passFailImg, bool passed, int fieldNameIndex)
				{
					Name = name;
					PassFailMessage = passFailMsg;
					PassFailImage = passFailImg;
					Passed = passed;
					MeasurementType = measurementType;
					FieldNameIndex = fieldNameIndex;
				}

				protected int FieldNameIndex { get; private set; }

				public void SerializeToXml(XmlProtectedDocument doc, XmlNode parentNode, int typeIndex)
				{
					// Uses the same lookup as the signal path: the FieldNameIndex-th measurement
					// node with this escaped name is reused, and otherwise a new one is appended.
					var node = parentNode.SelectSingleNode($"Measurement[@FieldName='{Name.Replace("'", "&apos;")}'][{FieldNameIndex}]") as XmlElement;
					if (node == null)
					{
						node = doc.CreateElement("Measurement");
						parentNode.AppendChild(node);
					}

					node.SetAttribute("DataField", $"{MeasurementType}{typeIndex}");
					node.SetAttribute("FieldName", Name.Replace("'", "&apos;"));
					node.SetAttribute("Name", Name);
					node.SetAttribute("Value", PassFailMessage);
					node.SetAttribute("Element", MeasurementType.ToString());
					// No Image attribute is set for None, and an Image attribute already on a
					// reused node stays as it was.
					if (PassFailImage != UserModelImageDescriptor.None)
						node.SetAttribute("Image", ((int)PassFailImage).ToString());
				}
			}
		}
	}

	public class InstrumentInfoReportSection : ReportSection
	{
		public InstrumentInfoReportSection() : base(UserModelResources.InstrumentInfoHeader)
		{
		}

		public override string SectionTagName => "InstrumentInfo";

		protected override ReportSectionType SectionType => ReportSectionType.InstrumentInfo;

		public override bool IsEmpty => false; // We always want to include the initial sections
	}

	public class SequenceStatusReportSection : ReportSection
	{
		private readonly string statusMessage;

		public SequenceStatusReportSection(string statusMessage) : base("")
		{
			this.statusMessage = statusMessage;
		}

		public override string SectionTagName => "SequenceStatus";

		protected override ReportSectionType SectionType => ReportSectionType.SequenceStatus;

		public override bool IsEmpty => false;

		/// <summary>
		/// The section is always written and has an empty title. Only the status message is
		/// written, as Value, and no base results follow.
		/// </summary>
		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
		{
			parentNode.SetAttribute("Value", statusMessage);
		}
	}

	public class TextReportSection : ReportSection
	{
		private readonly string _text;
		private readonly string _tagName;
		private readonly ReportSectionType _sectionType;
		public TextReportSection(string text, string sectionTagName, ReportSectionType sectionType) : base("")
		{
			_text = text;
			_tagName = sectionTagName;
			_sectionType = sectionType;
		}

		public override string SectionTagName => _tagName;

		protected override ReportSectionType SectionType => _sectionType;

		public override bool IsEmpty => false;

		/// <summary>
		/// Unlike the status and title sections, this section also lets the base write its results
		/// after Value is set.
		/// </summary>
		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
		{
			parentNode.SetAttribute("Value", _text);
			base.SerializeResults(doc, parentNode, withImages, contents);
		}
	}

	public class TitleReportSection : ReportSection
	{
		private readonly string title;
		private readonly string image;
		public TitleReportSection(string title, string image) : base("")
		{
			this.title = title;
			this.image = image;
		}

		public override string SectionTagName => "ReportTitle";

		protected override ReportSectionType SectionType => ReportSectionType.Title;

		public override bool IsEmpty => false;

		protected override void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
		{
			// Writes the title and image string as attributes, and no base results follow.
			parentNode.SetAttribute("Value", title);
			parentNode.SetAttribute("Image", image);
		}
	}
}
