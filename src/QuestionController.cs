/*
 * Loads the questions for a game's unit, book and word-or-expression choice from the shared
 * context, attaches each question's answers, and stores the shuffled list on the Preferences
 * object passed in.
 */
using hiz_zennezo.Models;
using System;
using System.Linq;

namespace hiz_zennezo
{
    public class QuestionController
    {
        /// <summary>
        /// Static and not assigned here, so it must be set before LoadQuestions runs.
        /// </summary>
        public static ZennezoContext _context;
        public static void LoadQuestions(Preferences gamePreferences)
        {
            Random r = new Random();
            // The filter, including the GetWordOrExpressionLabel call, runs for every loaded
            // question; the matches are then shuffled twice with the same Random.
            var questions = _context.Questions
                    .Where(x => x.unit_id == gamePreferences.Unit && x.type == GetWordOrExpressionLabel(gamePreferences.IsWord) && x.book_id == gamePreferences.Book)
                    .ToList().OrderBy(x => r.Next()).ToArray().OrderBy(x => r.Next())
                    .ToArray();

            foreach (Question question in questions)
            {
                // Runs one Answers query per question, matched by question_id.
                var answers = _context.Answers.Where(x => x.question_id == question.question_id)
                                .ToList();
                question.Answers = answers;

            }

            // Replaces whatever list the preferences held before.
            gamePreferences.Questions = questions.ToList();
        }
        /// <summary>
        /// Maps the IsWord flag to the question type code: true gives "V", false gives "E".
        /// </summary>
        private static string GetWordOrExpressionLabel(bool isWord)
        {
            if (!isWord)
                return "E";
            return "V";
        }

    }
}
