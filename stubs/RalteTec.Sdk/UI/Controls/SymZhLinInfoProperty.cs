// Stand-in for the GIS SDK's property object of a line (symbol editing) display info: one expandable item with its parameters.
using System;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class SymZhLinInfoProperty : ZhGeomInfoProperty
    {
        public SymZhLinInfoProperty(Guid sysLibGuid, LinInfo info)
            : base(sysLibGuid, info ?? new LinInfo())
        {
            String_LineItemParam = new ZhLinInfo((LinInfo)GeoInfo);
        }

        public SymZhLinInfoProperty(DocumentItem layer, LinInfo info)
            : base(layer, info ?? new LinInfo())
        {
            String_LineItemParam = new ZhLinInfo((LinInfo)GeoInfo);
        }

        [ZhDisplayName("String_LineItemParam")]
        public ZhLinInfo String_LineItemParam { get; private set; }
    }
}
