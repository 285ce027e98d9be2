/*
 * Holds every quiz table in memory as lists. Each list starts empty, so the context can be used
 * before loading. LoadContext then replaces each list with data parsed from the JSON text in
 * ZennezoData, one table at a time.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using hiz_zennezo.Data;

namespace hiz_zennezo.Models
{
    public class ZennezoContext
    {
        public List<Grade> Grades = new List<Grade>();
        public List<Unit> Units = new List<Unit>();
        public List<Question> Questions = new List<Question>();
        public List<Answer> Answers = new List<Answer>();
        public List<Book> Books = new List<Book>();

        public void LoadContext()
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Large tables can go past the serializer's default length limit, and Deserialize
            // throws at that limit. Setting it to int.MaxValue removes the limit.
            serializer.MaxJsonLength = int.MaxValue;

            // The new list replaces the old one. It does not add to it, so calling this twice does
            // not create duplicates.
            Grades = serializer.Deserialize<List<Grade>>(ZennezoData.Grades);
            Units = serializer.Deserialize<List<Unit>>(ZennezoData.Units);
            Questions = serializer.Deserialize<List<Question>>(ZennezoData.Questions);
            Answers = serializer.Deserialize<List<Answer>>(ZennezoData.Answers);
            Books = serializer.Deserialize<List<Book>>(ZennezoData.Books);
        }
    }
}
