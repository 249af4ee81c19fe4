/*
 * Parses a fixed HTML string into a DOM, prints it, then selects the description list items twice,
 * once by filtering every element with LINQ and once with a CSS selector, and finds one item by
 * id. It then registers a C# listener for a custom event on the document, creates and dispatches
 * that event, and prints the element and document again. The element fetched before dispatch is
 * reused afterwards, so the listener and the later prints act on the same node.
 */
using AngleSharp.Dom;
using AngleSharp.Dom.Events;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Linq;

namespace AngleSharpSample
{
    class Program
    {
        static void Main(string[] args)
        {
            var html = @"
<html> 
<head>
        <title>AngelSharp by JaneDoe</title>
</head> 
<body> 
        <script> 
            document.addEventListener('changeAuthor', function(){ 
                    document.querySelector('#author').innerText = 'Another'
            }); 
        </script> 
        <ul> 
        <li id='author'>Jane Doe</li> 
        <li class='description'>I am Jane Doe, I am C# .NET Senior Developer.</li> 
        <li class='description introduce'>I do the work I do because I love it. Keep simple, everything possible.</li> 
        <li class='description introduce'>This is my blog, stories from the life and trials of a web developer.</li> 
        </ul> 
</body>
</html>";
            var parser = new HtmlParser();
            var document = parser.ParseDocument(html);

            Console.WriteLine("FULL HTML:");
            Console.WriteLine(document.DocumentElement.OuterHtml);

            // Lazy until the foreach below; matches the three items whose class list contains
            // "description", including those that also carry "introduce".
            var linqQuery = document.All.Where(m => m.LocalName == "li" && m.ClassList.Contains("description"));
            var cssQuery = document.QuerySelectorAll("li.description");
            // Returns the first element with that id.
            var author = document.QuerySelector("#author");

            Console.WriteLine();
            Console.WriteLine("LINQ:");
            foreach (var item in linqQuery)
            {
                Console.WriteLine(item.Text());
            }

            Console.WriteLine();
            Console.WriteLine("CSS:");
            foreach (var item in cssQuery)
            {
                Console.WriteLine(item.Text());
            }

            Console.WriteLine();
            Console.WriteLine("Author by ID:");
            Console.WriteLine(author.Text());

            document.AddEventListener("changeAuthor", (s, ev) =>
            {
                // Assigning TextContent replaces the element's children with a single text node.
                author.TextContent = "Another Author";
            }, false);

            var evt = document.CreateEvent("event");
            // Not bubbling or cancelable; it is dispatched on the document itself, so the listener
            // registered there still receives it.
            evt.Init("changeAuthor", false, false);
            document.Dispatch(evt);
            
            Console.WriteLine();
            Console.WriteLine(new string('-', 10));
            Console.WriteLine("After execute event");
            Console.WriteLine(new string('-', 10));
            Console.WriteLine();

            Console.WriteLine("Author by ID:");
            Console.WriteLine(author.Text());

            Console.WriteLine("FULL HTML:");
            Console.WriteLine(document.DocumentElement.OuterHtml);

            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }
    }
}
