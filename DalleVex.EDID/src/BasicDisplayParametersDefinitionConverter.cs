/*
 * Hides the properties of a BasicDisplayParameters value that do not apply to it, so the
 * expandable object shows only meaningful fields. GetProperties asks the base converter for the
 * full property set, builds a list of names to drop from Revision and SizeAspectRatio, and returns
 * the remaining descriptors in their original order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DalleVex.EDID
{
    class BasicDisplayParametersDefinitionConverter : EdidSortedExpandableObjectConverter
    {
        
        /// <summary>
        /// Any non-null value that is not a BasicDisplayParameters fails the casts below with
        /// InvalidCastException, so this converter must only be attached to that type.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> menuPropertyList = new List<PropertyDescriptor>();
            PropertyDescriptorCollection defaultPropertyCollection =
                base.GetProperties(context, value, attributes);
            
            List<string> excludedProperties = new List<string>();

            if (value != null)
            {
                byte revision = ((BasicDisplayParameters)value).Revision;
                TimingDescriptorSizeAspectRatio sizeAspectRatio = ((BasicDisplayParameters)value).SizeAspectRatio;

                // Revision 3 drops the SizeAspectRatio selector and both ratio fields whatever the
                // selector holds, so MaxHorzImageSizeInCm and MaxVertImageSizeInCm always stay
                // visible.
                if (revision == 3)
                {
                    excludedProperties.Add(nameof(BasicDisplayParameters.SizeAspectRatio));
                    excludedProperties.Add(nameof(BasicDisplayParameters.LandscapeAspectRatio));
                    excludedProperties.Add(nameof(BasicDisplayParameters.PortraitAspectRatio));
                }
                else
                {
                    // Each case keeps only the fields for the chosen mode. For example, Landscape
                    // drops both centimetre sizes and PortraitAspectRatio, leaving
                    // LandscapeAspectRatio. A value outside these four cases excludes nothing, so
                    // every property stays.
                    switch (sizeAspectRatio)
                    {
                        case TimingDescriptorSizeAspectRatio.Unknown:
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxHorzImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxVertImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.LandscapeAspectRatio));
                            excludedProperties.Add(nameof(BasicDisplayParameters.PortraitAspectRatio));
                            break;
                        case TimingDescriptorSizeAspectRatio.Size:
                            excludedProperties.Add(nameof(BasicDisplayParameters.LandscapeAspectRatio));
                            excludedProperties.Add(nameof(BasicDisplayParameters.PortraitAspectRatio));
                            break;
                        case TimingDescriptorSizeAspectRatio.Landscape:
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxHorzImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxVertImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.PortraitAspectRatio));
                            break;
                        case TimingDescriptorSizeAspectRatio.Portrait:
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxHorzImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.MaxVertImageSizeInCm));
                            excludedProperties.Add(nameof(BasicDisplayParameters.LandscapeAspectRatio));
                            break;
                    }
                }

            }
            else
            {
                // With no instance, the same three names as for revision 3 are dropped.
                excludedProperties.Add(nameof(BasicDisplayParameters.SizeAspectRatio));
                excludedProperties.Add(nameof(BasicDisplayParameters.LandscapeAspectRatio));
                excludedProperties.Add(nameof(BasicDisplayParameters.PortraitAspectRatio));
            }

            foreach (PropertyDescriptor property in defaultPropertyCollection)
            {
                // Names are compared exactly; nameof above keeps them in step with renamed
                // properties at compile time.
                if (!excludedProperties.Contains(property.Name))
                {
                    menuPropertyList.Add(property);
                }
            }

            // A new collection is returned, so the base converter's collection is left unchanged.
            return new PropertyDescriptorCollection(menuPropertyList.ToArray());
        }
    }
}
