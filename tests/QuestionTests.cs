/*
 * Checks the bundled data and the question filtering. Each test builds a fresh ZennezoContext from
 * the bundled JSON and stores it in the static QuestionController._context. It then either
 * inspects the loaded tables or calls LoadQuestions and reads back Preferences.Questions.
 */
using System.Linq;
using hiz_zennezo.Models;
using Xunit;

namespace hiz_zennezo.Tests
{
    public class QuestionTests
    {
        private static ZennezoContext Load()
        {
            var context = new ZennezoContext();
            context.LoadContext();
            // LoadQuestions is called with only a Preferences, so it reads this static field,
            // which must be set first. Each test calls Load itself to replace whatever an earlier
            // test left here.
            QuestionController._context = context;
            return context;
        }

        [Fact]
        public void LoadContext_LoadsTheBundledData()
        {
            var context = Load();

            Assert.Equal(new[] { 3, 4 }, context.Grades.Select(x => x.grade));
            Assert.NotEmpty(context.Units);
            Assert.NotEmpty(context.Books);
            Assert.NotEmpty(context.Questions);
            // The game page shows four choices and highlights the one right answer.
            foreach (var question in context.Questions)
            {
                var answers = context.Answers.Where(x => x.question_id == question.question_id).ToList();
                Assert.Equal(4, answers.Count);
                Assert.Single(answers, x => x.is_right_answer == 1);
            }
        }

        [Fact]
        public void LoadQuestions_GivesTheChosenUnitBookAndTypeWithTheirAnswers()
        {
            Load();
            var preferences = new Preferences { IsWord = true, Unit = 1 };

            QuestionController.LoadQuestions(preferences);

            // The ids are sorted before comparing, so the test does not depend on the order
            // LoadQuestions returns. Unit 1 has only questions 1 and 2, both of type V.
            Assert.Equal(new[] { 1, 2 }, preferences.Questions.Select(x => x.question_id).OrderBy(x => x));
            foreach (var question in preferences.Questions)
            {
                Assert.Equal(4, question.Answers.Count);
                Assert.All(question.Answers, x => Assert.Equal(question.question_id, x.question_id));
            }
        }

        [Fact]
        public void LoadQuestions_PicksWordsOrExpressionsAndTheChosenBook()
        {
            Load();
            var expressions = new Preferences { IsWord = false, Unit = 2 };
            var words = new Preferences { IsWord = true, Unit = 2 };
            var secondBook = new Preferences { IsWord = true, Unit = 2, Book = 2 };

            QuestionController.LoadQuestions(expressions);
            QuestionController.LoadQuestions(words);
            QuestionController.LoadQuestions(secondBook);

            // Unit 2 splits three ways: IsWord false gives the E pair 5 and 6, IsWord true with no
            // Book gives the book 1 pair 3 and 4, and Book = 2 gives 7 and 8.
            Assert.Equal(new[] { 5, 6 }, expressions.Questions.Select(x => x.question_id).OrderBy(x => x));
            Assert.Equal(new[] { 3, 4 }, words.Questions.Select(x => x.question_id).OrderBy(x => x));
            Assert.Equal(new[] { 7, 8 }, secondBook.Questions.Select(x => x.question_id).OrderBy(x => x));
        }
    }
}
