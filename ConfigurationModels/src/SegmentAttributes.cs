/*
 * Segment attributes as a dictionary of string values keyed by string, with no added members.
 */
using System.Collections.Generic;

namespace ConfigurationModels
{
    public class SegmentAttributes:Dictionary<string,string>
    {
      
    }
}
