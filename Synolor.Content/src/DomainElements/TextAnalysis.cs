/*
 * Holds the entities and topics found in a text and renders them as a readable report. ToString
 * lists topics by descending score, then entities by descending relevance, and each line comes
 * from the nested type's own ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Synolor.Content.DomainElements
{
    public class TextAnalysis
    {

        /// <summary>
        /// Leaves both lists null, which ToString handles.
        /// </summary>
        public TextAnalysis()
        {
        }

        /// <summary>
        /// Stores the given lists as they are, without copying.
        /// </summary>
        public TextAnalysis(List<Entity> entities, List<Topic> topics)
        {
            Entities = entities;
            Topics = topics;
        }

        /// <summary>
        /// Identified entities
        /// </summary>
        public List<Entity> Entities { get; set; }

        /// <summary>
        /// Identified Text topics
        /// </summary>
        public List<Topic> Topics { get; set; }

        /// <summary>
        /// Builds the report by concatenating strings with CRLF line ends. A section is left out
        /// when its list is null or empty, so an analysis with neither list returns an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            string temp = "";
            if (Topics != null && Topics.Count > 0)
            {
                temp += "Topics:\r\n";
                // Highest score first. Equal scores keep their list order because
                // OrderByDescending is stable.
                foreach (var topic in Topics.OrderByDescending(i => i.Score))
                {
                    temp += topic + "\r\n";
                }
            }
            if (Entities != null && Entities.Count > 0)
            {
                temp += "Entities:\r\n";
                // Most relevant first, with ties kept in list order.
                foreach (var entity in Entities.OrderByDescending(i => i.Relevance))
                {
                    temp += entity + "\r\n";
                }
            }
            return temp;
        }

        /// <summary>
        /// Entity data
        /// </summary>
        public class Entity
        {
            /// <summary>
            /// Entity Type
            /// </summary>
            public string Type { get; set; }

            /// <summary>
            /// Relevance score
            /// </summary>
            public double Relevance { get; set; }

            /// <summary>
            /// Entity Name
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Joins Type, Name and Relevance with commas. For example, Type "Place", Name "Paris"
            /// and Relevance 0.8 give "Place,Paris,0.8" under a culture that uses a dot for
            /// decimals.
            /// </summary>
            public override string ToString()
            {
                return Type + ',' + Name + ',' + Relevance;
            }
        }

        /// <summary>
        /// Categorized topic
        /// </summary>
        public class Topic
        {
            /// <summary>
            /// Topic Name
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Score from categorizing service
            /// </summary>
            public double Score { get; set; }

            /// <summary>
            /// Gives Name and Score joined by a comma, for example "Sports,0.75".
            /// </summary>
            public override string ToString()
            {
                return Name + ',' + Score;
            }
        }
    }
}
