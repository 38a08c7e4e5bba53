using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.Settings.Parser
{
    /// <summary>
    /// Evaluation of one mesh's settings over the extruder it is printed with.
    /// </summary>
    public static class MeshSettingsExtensions
    {
        /// <summary>
        /// The mesh's "extruder_nr", or def when it is missing or not a number.
        /// </summary>
        public static int GetMeshExtruderNumber(this Dictionary<string, string> meshSettings, int def)
        {
            if (meshSettings != null && meshSettings.TryGetValue("extruder_nr", out var text) && int.TryParse(text, out var nr))
            {
                return nr;
            }
            return def;
        }

        /// <summary>
        /// Evaluates every per-mesh setting: the mesh's own override first, then the request's
        /// override for its extruder, then the definition. Formulas see the mesh values, then the
        /// extruder's (through extruderParser), then the general ones. Returns the mesh parser and
        /// the evaluated text; mesh override keys no definition has are passed on as text.
        /// </summary>
        public static Tuple<ExpressionParser, Dictionary<string, string>> EvaluateMeshSettings(this ExpressionParser extruderParser,
            EvaluateContainer container, SettingContext context, Dictionary<string, string> meshOverrides)
        {
            var extruderNr = meshOverrides.GetMeshExtruderNumber(0);
            var settings = SettingContext.ToDictionary(context.Mesh);
            foreach (var key in settings.Keys)
            {
                if (container.TryGetOverrideValue(extruderNr, key, out var text))
                {
                    settings[key] = settings[key].Override(text);
                }
            }
            SettingContext.Apply(settings, meshOverrides, true);

            var parser = new ExpressionParser(new ChildExpressionContext(extruderParser.Context, settings));
            var result = settings.Keys.ToDictionary(key => key, key => ExpressionValue.Format(settings[key].GetValue(parser)));
            return Tuple.Create(parser, result);
        }
    }
}
