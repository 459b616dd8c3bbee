/*
 * Filters the properties shown for a BasicDisplayParameters value down to a fixed set, chosen by
 * display-name prefix. Entries keep the order the base converter returns; anything that matches no
 * prefix is dropped, and an empty base collection yields an empty result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalleVex.EDID
{
    #region BasicDisplayParametersConverter Class

    internal class BasicDisplayParametersConverter : EdidSortedExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

            PropertyDescriptorCollection pdc = base.GetProperties(context, value, attributes);
            // The cast assumes value is a BasicDisplayParameters; its Revision decides whether the
            // size entries are added below.
            byte edidRevision = ((BasicDisplayParameters)value).Revision;

            foreach (PropertyDescriptor pd in pdc)
            {
                if (pd.Name.StartsWith("Video Input Definition"))
                    properties.Add(pd);
                if (pd.Name.StartsWith("Display Transfer Characterstic"))
                    properties.Add(pd);
                if (pd.Name.StartsWith("Feature Support (DPMS)"))
                    properties.Add(pd);

                // Only revision 3 shows the two max image size entries; for example, revision 4
                // gets just the first three groups.
                if (edidRevision == 3)
                {
                    if (pd.Name.StartsWith("Max horizontal image size"))
                        properties.Add(pd);
                    else if (pd.Name.StartsWith("Max vertical image size"))
                        properties.Add(pd);
                }
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }
    }

    #endregion
}
