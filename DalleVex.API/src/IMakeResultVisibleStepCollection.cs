using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace DalleVex.API {
	/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStepCollection"]/*' />
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IMakeResultVisibleStepCollection : System.Collections.IEnumerable {

		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStepCollection"]/member[@name="P:DalleVex.API.IMakeResultVisibleStepCollection.Count"]/*' />
		int Count { get; }

		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStepCollection"]/member[@name="P:DalleVex.API.IMakeResultVisibleStepCollection.Item(System.Int32)"]/*' />
		IMakeResultVisibleStep this[int index] { get; }
		/// <include file='DalleVex.API.doc.xml' path='docs/type[@name="IMakeResultVisibleStepCollection"]/member[@name="M:DalleVex.API.IMakeResultVisibleStepCollection.Add"]/*' />
		IMakeResultVisibleStep Add();
	}
}
