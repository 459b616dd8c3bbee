/*
 * Holds an EDID descriptor whose payload is text: the constructor decodes the bytes after the
 * 5-byte header into StringData, the validated property holds edits, and FillBytes writes back the
 * header, a zero at offset 4 and the 13-byte padded text.
 */
using System.Text;
using System.ComponentModel;
using DalleVex.Core;


namespace DalleVex.EDID
{
	/// <summary>
	/// Represents a string item data block within an edid file
	/// </summary>
	[TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
	internal class TimingDescriptorString : TimingDescriptorBase
	{
		private string stringData;

		public TimingDescriptorString(TimingDescriptorBlockType blockType, byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
			: base(blockType, deleteMeDelegate, replaceParent, parentCollection, validator)
		{
			if (data == null)
			{
				data = new byte[Length];
				InitializeDataArrayWithDefaultValue(data);
			}
			else
			{
				EdidDataInitializer.SetPropertiesToDefaults(this);
			}

			// Counts bytes from offset 5 up to the first 0x0A or the end of the block; the line
			// feed itself is left out of the decoded text.
			int stringLength = 0;
			for (int i = 5; i < Length; i++)
			{
				if (data[i] == 0x0a)
					break;
				stringLength++;
			}
			StringData = Encoding.ASCII.GetString(data, 5, stringLength);
		}

		#region Properties

		[DisplayName("Data (up to 13 characters)")]
		[DefaultValue("")]
		[EdidPropertyOrder(0)]
		public string StringData {
			get { return stringData; }
			set
			{
				if( validator.ValidateString(value, 0, 13) )
					stringData = value;
				FirePropertyChanged("StringData");
			}
		}

		#endregion Properties

		internal override void FillBytes(EdidBytes data, int blockStartIndex)
		{
			WriteHeaderData(this.BlockType, data, blockStartIndex);

			// Characters outside ASCII become '?' here. For "ABC" the 13 slots become 'A', 'B',
			// 'C', one 0x0A, then nine 0x20 spaces; a 13-character string fills every slot and
			// gets no 0x0A.
			byte[] stringBytes = Encoding.ASCII.GetBytes(StringData);
			bool tenUsed = false;
			data[blockStartIndex + 4] = 0x00;
			for (int i = 0; i < 13; i++)
			{
				if (i < stringBytes.Length)
					data[blockStartIndex + 5 + i] = stringBytes[i];
				else if (!tenUsed)
				{
					data[blockStartIndex + 5 + i] = 0x0a;
					tenUsed = true;
				}
				else
					data[blockStartIndex + 5 + i] = 0x20;
			}
		}

		public override string ToString()
		{
			return StringData;
		}
	}
}
