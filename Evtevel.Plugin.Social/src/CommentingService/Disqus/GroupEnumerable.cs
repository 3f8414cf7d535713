/*
 * Turns the flat post list gathered from Disqus into a reply tree by linking each post to its
 * parent through Parent and ID.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Plugin.Social.CommentingService.Disqus
{
    public static class GroupEnumerable
    {
        public static IEnumerable<Post> BuildTree(this IEnumerable<Post> source)
        {
            var groups = source.GroupBy(post => post.Parent);

            // Posts with no Parent become the roots; with none, an empty list is returned and
            // every reply is discarded.
            var rootPosts = ((IEnumerable<Post>)groups.FirstOrDefault(group => string.IsNullOrEmpty(group.Key)) ?? Enumerable.Empty<Post>()).ToList();

            if (rootPosts.Count > 0)
            {
                // Keyed by parent ID, so each lookup in AddChildren is a single dictionary access.
                var childrenByParent = groups
                    .Where(group => !string.IsNullOrEmpty(group.Key))
                    .ToDictionary(group => group.Key, group => group.ToList());

                for (int index = 0; index < rootPosts.Count; index++)
                {
                    AddChildren(rootPosts[index], childrenByParent);
                }
            }

            return rootPosts;
        }

        /// <summary>
        /// Recurses once per level of nesting; e.g. A (no parent), B (parent A), C (parent B) gives
        /// A.ChildPosts=[B], B.ChildPosts=[C], C.ChildPosts=[]. A post whose parent is not in the
        /// list is never reached.
        /// </summary>
        private static void AddChildren(Post node, IDictionary<string, List<Post>> source)
        {
            if (source.ContainsKey(node.ID))
            {
                node.ChildPosts = source[node.ID];
                for (int index = 0; index < node.ChildPosts.Count; index++)
                {
                    AddChildren(node.ChildPosts[index], source);
                }
            }
            else
            {
                node.ChildPosts = new List<Post>();
            }
        }
    }
}
