/*
 * Tests Parser.ParseQueryString on deep-link URLs, and the internal URLBuilder search and promoted
 * URL builders, which it reaches by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using VALLAREN.BL.Core;
using Xunit;

namespace VALLAREN.Tests.Core
{
    public class QueryAndUrlTests
    {
        [Fact]
        public void DeepLinkQueryIsHtmlAndUrlDecodedAndTheFirstKeyKeepsTheUrl()
        {
            // The text is HTML-decoded first, so &amp; becomes &. It is then split on & and =, so
            // the first key keeps everything before "?", and "+" and %20 both decode to spaces.
            var query = Parser.ParseQueryString("http://uk.landerex.com/adverts?w=nurse+aide&amp;l=new%20york&l=paris&flag&vuuid=v1");

            Assert.Equal("nurse aide", query["http://uk.landerex.com/adverts?w"]);
            // The duplicate l keeps its first value. The flag part has no "=" and is dropped,
            // which leaves three entries.
            Assert.Equal("new york", query["l"]);
            Assert.Equal("v1", query["vuuid"]);
            Assert.Equal(3, query.Count);
            Assert.Empty(Parser.ParseQueryString("?"));
        }

        [Theory]
        [InlineData("BuildSerpApiUrl", "http://api.jobportal.example/serp/uk/search?search_type=SEARCH&")]
        [InlineData("BuildPromotedApiUrl", "http://api.jobportal.example/serp/uk/promoted?search_type=SEARCH&")]
        public void SearchUrlLeavesOutEmptyValues(string builder, string start)
        {
            var parameters = new Dictionary<string, string> { { "page", "1" }, { "what", "nurse" }, { "where", "" }, { "distance", null }, { "sort_by", "RELEVANCE" } };
            // URLBuilder is not public, so the static builder is looked up by its type name and
            // called with the country and the parameters.
            var method = typeof(Parser).Assembly.GetType("VALLAREN.BL.Core.URLBuilder").GetMethod(builder, BindingFlags.NonPublic | BindingFlags.Static);

            // The empty and null values are left out and the other pairs keep their dictionary
            // order.
            Assert.Equal(start + "page=1&what=nurse&sort_by=RELEVANCE", method.Invoke(null, new object[] { "uk", parameters }));
        }
    }
}
