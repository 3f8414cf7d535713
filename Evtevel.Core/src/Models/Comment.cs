/*
 * Plain data holders with no behavior: a comment with its text, author and Parent string, and the
 * commenting user's identity and photo URL.
 */
namespace Evtevel.Core.Models
{
    public class ArticleComment
    {
        public string ID { get; set; }
        public string Comment { get; set; }
        public CommentingUser User { get; set; }
        public string Parent { get; set; }
    }

    public class CommentingUser
    {
        public string ID { get; set; }
        public string Login { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UrlPhoto { get; set; }
    }

    
}
