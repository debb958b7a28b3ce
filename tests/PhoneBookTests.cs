using Xunit;

namespace contatto.Tests
{
    public class PhoneBookTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.Null(new PhoneBook().ContactList);
        }
    }
}
