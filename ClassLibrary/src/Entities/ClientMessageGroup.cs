/*
 * Groups three formatted text items, a name, a content and a compare line, each with its own font
 * and colour.
 */
namespace ClassLibrary.Entities
{
    public class ClientMessageGroup
    {
        public ClientDisplayFormat clientMessageGroupName { get; set; }
        public ClientDisplayFormat clientMessageGroupContent { get; set; }
        public ClientDisplayFormat clientMessageGroupCompare { get; set; }
    }
}
