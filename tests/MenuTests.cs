/*
 * Round-trips a menu item through BinaryFormatter to check that its nested child menu survives
 * serialization.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using MenuRazor.Models;
using Xunit;

namespace MenuRazor.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SerializingAnItemCarriesItsChildren()
        {
            MenuItem item = new MenuItem() { Children = new Menu() { new MenuItem() { Text = "Item 1.1" } } };
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, item);
            // Rewind the stream so Deserialize reads from the start of the bytes just written.
            stream.Position = 0;
            MenuItem copy = (MenuItem)formatter.Deserialize(stream);
            Assert.Equal("Item 1.1", copy.Children[0].Text);
        }
    }
}
