using System;
using System.Collections.Generic;
using PropertyManager.Objects;

namespace PropertyManager.Utilities
{
    public static class ExportHelper
    {
        public static void ExportPropertyList(List<Property> arr_Properties, string FileName) { }
    }
}
