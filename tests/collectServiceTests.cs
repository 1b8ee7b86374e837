/*
 * Tests for xmlHelper and collectDAL. Each test writes to a fresh temporary XML file. It builds
 * the content through the library under test, then reloads the file through its own XmlDocument or
 * as raw text to check what was really saved. The collectDAL test makes two instances on one path,
 * so each must see the other's writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using collectService;
using Xunit;

namespace collectService.Tests
{
    /// <summary>
    /// One class, so that no two tests use xmlHelper's shared document at once.
    /// </summary>
    public class collectServiceTests
    {
        private static string newPath()
        {
            // A GUID file name gives each test its own file, so no test sees another's elements.
            // The files are left in the temp folder.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        /// <summary>
        /// Reading the file directly, apart from xmlHelper and collectDAL, means the assertions
        /// check the saved content rather than any state held in memory.
        /// </summary>
        private static XmlDocument load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        [Fact]
        public void createXMLDOC_writesOnlyTheRoot_alsoForASecondFile()
        {
            string first = newPath();
            string second = newPath();
            xmlHelper.createXMLDOC(first, "books");
            xmlHelper.createNode(first, "book", "books");
            xmlHelper.createXMLDOC(second, "shelf");
            Assert.Equal("<shelf />", load(second).OuterXml);
            // Re-creating the first file after the second one exists must reset it to a bare root.
            // The book element added earlier must be gone.
            xmlHelper.createXMLDOC(first, "books");
            Assert.Equal("<books />", load(first).OuterXml);
        }

        [Fact]
        public void createNode_addsAnEmptyElementUnderTheParent()
        {
            string path = newPath();
            xmlHelper.createXMLDOC(path, "books");
            xmlHelper.createNode(path, "catagory", "books");
            xmlHelper.createNode(path, "book", "books/catagory");
            Assert.Equal("<books><catagory><book /></catagory></books>", load(path).OuterXml);
        }

        [Fact]
        public void createNode_withText_escapesMarkupAndReadsBackUnchanged()
        {
            string path = newPath();
            xmlHelper.createXMLDOC(path, "books");
            xmlHelper.createNode(path, "title", "books", "<b>x</b>");
            // The raw text holds the escaped markup, while InnerText returns the original string
            // unchanged.
            Assert.Contains("&lt;b&gt;x&lt;/b&gt;", File.ReadAllText(path));
            Assert.Equal("<b>x</b>", load(path).SelectSingleNode("books/title").InnerText);
        }

        [Fact]
        public void createNode_parentNotFound_throwsAndLeavesTheFile()
        {
            string path = newPath();
            xmlHelper.createXMLDOC(path, "books");
            string before = File.ReadAllText(path);
            // Both createNode overloads throw when the parent path matches nothing. Comparing the
            // file text afterwards shows that nothing was written.
            Assert.Throws<NullReferenceException>(() => xmlHelper.createNode(path, "book", "nothing"));
            Assert.Throws<NullReferenceException>(() => xmlHelper.createNode(path, "book", "nothing", "x"));
            Assert.Equal(before, File.ReadAllText(path));
        }

        [Fact]
        public void collectDAL_storesRulesInTheFile()
        {
            string path = newPath();
            Icollect dal = new collectDAL(path);
            Assert.Empty(dal.getAll());
            collectModel a = new collectModel(0, "http://localhost/a", "<div class=\"body\">", "</div>", "<p>", "</p>");
            // On an empty file the first id is 0 + 1 = 1, and the next is max 1 + 1 = 2. insert
            // also writes the id back into a.
            Assert.Equal(1, dal.insert(a));
            Assert.Equal(2, dal.insert(new collectModel(0, "http://localhost/b", "<ul>", "</ul>", "<li>", "</li>")));
            Assert.Equal(1, a.id);

            // A second instance on an existing path keeps the file and reads the rules the first
            // instance wrote.
            Icollect again = new collectDAL(path);
            collectModel got = again.getById(1);
            Assert.Equal("http://localhost/a", got.url);
            Assert.Equal("<div class=\"body\">", got.ntStart);
            Assert.Equal("</div>", got.ntEnd);
            Assert.Equal("<p>", got.ftStart);
            Assert.Equal("</p>", got.ftEnd);
            IList<collectModel> all = again.getAll();
            Assert.Equal(new[] { 1, 2 }, new[] { all[0].id, all[1].id });

            Assert.Equal(1, again.update(new collectModel(2, "http://localhost/c", "<h1>", "</h1>", "<h2>", "</h2>")));
            Assert.Equal("<h2>", dal.getById(2).ftStart);
            Assert.Equal(1, again.del(1));
            Assert.Single(dal.getAll());

            string before = File.ReadAllText(path);
            // Id 9 is absent, so del and update return 0 and getById returns null. The file text
            // stays byte for byte the same.
            Assert.Equal(0, dal.del(9));
            Assert.Equal(0, dal.update(new collectModel(9, "u", "a", "b", "c", "d")));
            Assert.Null(dal.getById(9));
            Assert.Equal(before, File.ReadAllText(path));
        }
    }
}
