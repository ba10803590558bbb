using System.Collections.Generic;
using System.IO;
using RoadDataModel;
using RoadDataModel.Common;

namespace Tests.Road
{
    /// <summary>
    /// A small LandXML road made by the tests: a 100 m line eastwards from (0,0), a 90 degree left
    /// arc R=100 (centre (100,100), 157.08 m) and a clothoid L=50 from straight to R=200 bending left
    /// from (200,100) northwards; a 1 % profile "roadCL" and one cross section at 50 with its
    /// edges 3.5 m out and 0.07 m down on both sides.
    /// </summary>
    internal static class RoadXml
    {
        public const string Ns = "http://www.landxml.org/schema/LandXML-1.2";

        public const string Road = @"<?xml version='1.0'?>
<LandXML xmlns='" + Ns + @"'>
  <Units><Metric linearUnit='meter' areaUnit='squareMeter' volumeUnit='cubicMeter' angularUnit='decimal degrees' /></Units>
  <Alignments name='Road 1'>
    <Alignment name='Axis' length='307.0796327' staStart='0'>
      <CoordGeom>
        <Line dir='0' length='100'><Start>0 0</Start><End>0 100</End></Line>
        <Curve rot='ccw' crvType='arc' radius='100' length='157.0796327' dirStart='0' dirEnd='90' chord='141.42'>
          <Start>0 100</Start><Center>100 100</Center><End>100 200</End><PI>0 200</PI></Curve>
        <Spiral length='50' radiusStart='INF' radiusEnd='200' rot='ccw' spiType='clothoid' theta='7.16' totalX='49.92' totalY='2.08' tanLong='33.36' tanShort='16.68'>
          <Start>100 200</Start><PI>133.36066 200</PI><End>149.92193 197.91899</End></Spiral>
      </CoordGeom>
      <CrossSects>
        <CrossSect sta='50' name='CS50'>
          <DesignCrossSectSurf side='left'><CrossSectPnt code='ETW'>-3.5 -0.07</CrossSectPnt></DesignCrossSectSurf>
          <DesignCrossSectSurf side='right'><CrossSectPnt code='ETW'>3.5 -0.07</CrossSectPnt></DesignCrossSectSurf>
        </CrossSect>
      </CrossSects>
      <Profile name='Axis'>
        <ProfAlign name='roadCL'><PVI>0 100</PVI><PVI>310 103.1</PVI></ProfAlign>
      </Profile>
    </Alignment>
  </Alignments>
</LandXML>";

        public static string Write(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return path;
        }

        public static LandXMLParser Load(string xml, out LandXMLProject project, out bool loaded)
        {
            project = new LandXMLProject();
            // The parser only keeps the extension that created it; nothing on the load path reads it.
            var parser = new LandXMLParser(null);
            loaded = parser.LoadRoadFromXML(Write(xml), ref project, new List<string> { "ETW" });
            return parser;
        }
    }
}
