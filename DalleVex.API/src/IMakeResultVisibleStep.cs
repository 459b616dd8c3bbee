namespace DalleVex.API {
	/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStep"]/*' />
	public interface IMakeResultVisibleStep : ISequenceStep {

		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStep"]/member[@name="P:DalleVex.API.IMakeResultVisibleStep.ResultName"]/*' />
		string ResultName { get; set; }

		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStep"]/member[@name="P:DalleVex.API.IMakeResultVisibleStep.ResultNames"]/*' />
		string[] ResultNames { get; }

		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStep"]/member[@name="P:DalleVex.API.IMakeResultVisibleStep.Enabled"]/*' />
		bool Enabled { get; set; }
	}
}
