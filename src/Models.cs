/*
 * Plain data classes, one object per record in the bundled data. Their property names follow the
 * data's keys. Records point to each other by id: a unit and a book each name a grade, a question
 * names a unit and a book, and an answer names a question. Nothing here checks that those ids
 * exist.
 */
using System.Collections.Generic;

namespace hiz_zennezo
{
    public class Grade
    {
        public int grade_id { get; set; }
        public int grade { get; set; }
        /// <summary>
        /// The active and deleted flags are kept as text, not bool, so any check must compare
        /// strings.
        /// </summary>
        public string is_active { get; set; }
        public string is_deleted { get; set; }
    }

    public class Unit
    {
        public int unit_id { get; set; }
        public string unit { get; set; }
        public string is_active { get; set; }
        public string is_deleted { get; set; }
        public int grade_id { get; set; }
    }

    public class Question
    {
        public int question_id { get; set; }
        public string question { get; set; }
        public int time { get; set; }
        public string type { get; set; }
        public string is_active { get; set; }
        public string is_deleted { get; set; }
        public int unit_id { get; set; }
        public int book_id { get; set; }

        /// <summary>
        /// This list is filled only when the question record itself carries answers. The context
        /// loads answers as a separate flat list joined by question_id, so this may be null.
        /// </summary>
        public List<Answer> Answers { get; set; }
    }

    public class Answer
    {
        public int answer_id { get; set; }
        public string answer { get; set; }
        /// <summary>
        /// An integer flag, not a bool, and it sits next to a distraction level for each wrong
        /// option.
        /// </summary>
        public int is_right_answer { get; set; }
        public int distraction_level { get; set; }
        public string is_active { get; set; }
        public string is_deleted { get; set; }
        public int question_id { get; set; }
    }

    public class Book
    {
        public int book_id { get; set; }
        public string book { get; set; }
        public int grade_id { get; set; }
    }
}
