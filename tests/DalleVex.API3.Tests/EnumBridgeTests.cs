using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DalleVex.API3.Tests
{
    public class EnumBridgeTests
    {
        // A wrapper hands a DalleVex.API3 enum value to the DalleVex.API object, and back, by a cast;
        // the cast keeps the member's name only while every name both enums share has one value.
        // MeasurementResultTypeEnum crosses by name (MeasurementResultTypeExtensions), not by cast.
        [Fact]
        public void SameNamedEnumsGiveEachSharedNameOneValue()
        {
            var api = typeof(DalleVex.API.APError).Assembly.GetTypes()
                .Where(t => t.IsEnum && t.Namespace == "DalleVex.API").ToDictionary(t => t.Name);
            var pairs = 0;
            var faults = new List<string>();
            foreach (var api3Enum in typeof(HdmiVideoResolution).Assembly.GetTypes()
                .Where(t => t.IsEnum && t.IsPublic && t.Namespace == "DalleVex.API3" && t.Name != nameof(MeasurementResultTypeEnum)))
            {
                if (!api.TryGetValue(api3Enum.Name, out var apiEnum)) continue;
                pairs++;
                foreach (var name in Enum.GetNames(api3Enum))
                {
                    if (!Enum.IsDefined(apiEnum, name))
                        faults.Add(api3Enum.Name + "." + name + " is missing in DalleVex.API");
                    else if (Convert.ToInt64(Enum.Parse(api3Enum, name)) != Convert.ToInt64(Enum.Parse(apiEnum, name)))
                        faults.Add(api3Enum.Name + "." + name + " has another value in DalleVex.API");
                }
            }
            Assert.NotEqual(0, pairs);
            Assert.Empty(faults);
        }
    }
}
