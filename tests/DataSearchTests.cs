/*
 * Unit tests that pin the matching rules of DataSearch.Search on a small list: what each property
 * type matches, and what comes back for null input or a value of another type.
 */
using System;
using System.Collections.Generic;
using Communication.Supports;
using Xunit;

namespace Communication.Tests
{
    public class DataSearchTests
    {
        public class Item
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public DateTime Date { get; set; }
            public bool Active { get; set; }
        }

        /// <summary>
        /// Items 1 and 3 fall on the same day at different hours, and their names both contain "Van
        /// A" in another case; the assertions below depend on both.
        /// </summary>
        private readonly IList<Item> _List = new List<Item>
        {
            new Item { Id = 1, Name = "Nguyen Van An", Date = new DateTime(2026, 1, 2, 8, 0, 0) },
            new Item { Id = 2, Name = "Tran Thi Binh", Date = new DateTime(2026, 1, 3, 9, 0, 0) },
            new Item { Id = 3, Name = "Le Van Anh", Date = new DateTime(2026, 1, 2, 17, 30, 0) },
        };
        private readonly DataSearch<Item> _Search = new DataSearch<Item>();

        [Fact]
        public void SearchesByIntStringAndDate()
        {
            Assert.Equal(new[] { _List[1] }, _Search.Search(_List, "Id", 2));
            // Lowercase "van a" matching two names shows a case-insensitive substring match.
            Assert.Equal(new[] { _List[0], _List[2] }, _Search.Search(_List, "Name", "van a"));
            // The 23:00 query equals neither stored time, so matching items 1 and 3 shows dates
            // are compared by day only.
            Assert.Equal(new[] { _List[0], _List[2] }, _Search.Search(_List, "Date", new DateTime(2026, 1, 2, 23, 0, 0)));
        }

        [Fact]
        public void NullListNullDataAndOtherType()
        {
            Assert.Null(_Search.Search(null, "Id", 2));
            Assert.Same(_List, _Search.Search(_List, "Id", null));
            // Null data hands back the very same list, while a string for an int property gives
            // null, not an empty result.
            Assert.Null(_Search.Search(_List, "Id", "2"));
        }

        [Fact]
        public void UnsupportedPropertyTypeThrows()
        {
            // Assert.Throws requires exactly Exception, not a subclass, for a bool property.
            Assert.Throws<Exception>(() => _Search.Search(_List, "Active", true));
        }
    }
}
