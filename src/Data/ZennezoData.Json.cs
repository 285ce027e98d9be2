/*
 * Holds the bundled quiz content as five JSON arrays in string constants, one per table, with no
 * nesting and linked only by ids. Units and books carry a grade_id, each question carries a
 * unit_id and a book_id, and each answer carries a question_id. Any reader of these strings has to
 * join the tables on those ids. QuestionTests loads them through LoadContext and depends on the
 * counts and links given here.
 */
namespace hiz_zennezo.Data
{
    /// <summary>
    /// The bundled question data as JSON text, read by ZennezoContext.LoadContext.
    /// </summary>
    public partial class ZennezoData
    {
        /// <summary>
        /// These are verbatim strings, so each doubled quote stands for one JSON quote, and a
        /// single quote would end the C# string. In both rows the grade value equals grade_id, but
        /// units and books point to grade_id, so the two can drift apart when rows are added.
        /// QuestionTests expects the grade values to be exactly 3 then 4, in that order.
        /// </summary>
        public const string Grades = @"[
            {""grade_id"": 3, ""grade"": 3, ""is_active"": ""1"", ""is_deleted"": ""0""},
            {""grade_id"": 4, ""grade"": 4, ""is_active"": ""1"", ""is_deleted"": ""0""}
        ]";

        /// <summary>
        /// Each unit belongs to one grade: unit 1 to grade 3, and units 2 and 3 to grade 4. Here
        /// and in grades, questions and answers, is_active and is_deleted are quoted strings "1"
        /// and "0", while ids are bare numbers. New rows should use the same form as the existing
        /// ones.
        /// </summary>
        public const string Units = @"[
            {""unit_id"": 1, ""unit"": ""Family"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""grade_id"": 3},
            {""unit_id"": 2, ""unit"": ""Greetings"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""grade_id"": 4},
            {""unit_id"": 3, ""unit"": ""Animals"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""grade_id"": 4}
        ]";

        /// <summary>
        /// book_id is not unique: id 1 appears once with grade 3 and once with grade 4, so a book
        /// row is identified by its id together with its grade_id. Questions carry only book_id, so
        /// a question links to a grade only through its unit. For example, question 9 has book_id
        /// 1, which exists for both grades, and reaches grade 4 through unit 3. Books have no
        /// active or deleted flags.
        /// </summary>
        public const string Books = @"[
            {""book_id"": 1, ""book"": ""Ders Kitabı"", ""grade_id"": 3},
            {""book_id"": 1, ""book"": ""Ders Kitabı"", ""grade_id"": 4},
            {""book_id"": 2, ""book"": ""Çalışma Kitabı"", ""grade_id"": 4}
        ]";

        /// <summary>
        /// There are ten questions, each with a time of 30 and a type of V or E. Unit 2 holds the
        /// case the tests trace. Questions 3 and 4 are V in book 1, 5 and 6 are E in book 1, and 7
        /// and 8 are V in book 2, so filtering unit 2 by type and book splits it into three pairs.
        /// Units 1 and 3 hold only V questions in book 1: 1 and 2, then 9 and 10.
        /// </summary>
        public const string Questions = @"[
            {""question_id"": 1, ""question"": ""mother"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 1, ""book_id"": 1},
            {""question_id"": 2, ""question"": ""brother"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 1, ""book_id"": 1},
            {""question_id"": 3, ""question"": ""hello"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 1},
            {""question_id"": 4, ""question"": ""goodbye"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 1},
            {""question_id"": 5, ""question"": ""How are you?"", ""time"": 30, ""type"": ""E"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 1},
            {""question_id"": 6, ""question"": ""Nice to meet you."", ""time"": 30, ""type"": ""E"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 1},
            {""question_id"": 7, ""question"": ""friend"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 2},
            {""question_id"": 8, ""question"": ""name"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 2, ""book_id"": 2},
            {""question_id"": 9, ""question"": ""cat"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 3, ""book_id"": 1},
            {""question_id"": 10, ""question"": ""bird"", ""time"": 30, ""type"": ""V"", ""is_active"": ""1"", ""is_deleted"": ""0"", ""unit_id"": 3, ""book_id"": 1}
        ]";

        /// <summary>
        /// Every question has exactly four answers, stored in order with ids 4n-3 to 4n for
        /// question n; for example, question 3 owns answers 9 to 12. In each group the first row
        /// has is_right_answer 1 and distraction_level 0, and the other three have 0 and 1.
        /// QuestionTests fails if any question has other than four answers or other than one right
        /// answer. Texts repeat across questions, so answers must be matched by question_id and not
        /// by text: the right answer of question 4 is also a wrong choice for question 3.
        /// </summary>
        public const string Answers = @"[
            {""answer_id"": 1, ""answer"": ""anne"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 1},
            {""answer_id"": 2, ""answer"": ""baba"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 1},
            {""answer_id"": 3, ""answer"": ""dede"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 1},
            {""answer_id"": 4, ""answer"": ""teyze"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 1},
            {""answer_id"": 5, ""answer"": ""erkek kardeş"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 2},
            {""answer_id"": 6, ""answer"": ""kız kardeş"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 2},
            {""answer_id"": 7, ""answer"": ""amca"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 2},
            {""answer_id"": 8, ""answer"": ""nine"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 2},
            {""answer_id"": 9, ""answer"": ""merhaba"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 3},
            {""answer_id"": 10, ""answer"": ""hoşça kal"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 3},
            {""answer_id"": 11, ""answer"": ""teşekkürler"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 3},
            {""answer_id"": 12, ""answer"": ""lütfen"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 3},
            {""answer_id"": 13, ""answer"": ""hoşça kal"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 4},
            {""answer_id"": 14, ""answer"": ""merhaba"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 4},
            {""answer_id"": 15, ""answer"": ""günaydın"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 4},
            {""answer_id"": 16, ""answer"": ""evet"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 4},
            {""answer_id"": 17, ""answer"": ""Nasılsın?"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 5},
            {""answer_id"": 18, ""answer"": ""Adın ne?"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 5},
            {""answer_id"": 19, ""answer"": ""Kaç yaşındasın?"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 5},
            {""answer_id"": 20, ""answer"": ""Nerelisin?"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 5},
            {""answer_id"": 21, ""answer"": ""Tanıştığıma memnun oldum."", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 6},
            {""answer_id"": 22, ""answer"": ""Görüşürüz."", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 6},
            {""answer_id"": 23, ""answer"": ""İyi geceler."", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 6},
            {""answer_id"": 24, ""answer"": ""Teşekkür ederim."", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 6},
            {""answer_id"": 25, ""answer"": ""arkadaş"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 7},
            {""answer_id"": 26, ""answer"": ""öğretmen"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 7},
            {""answer_id"": 27, ""answer"": ""komşu"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 7},
            {""answer_id"": 28, ""answer"": ""kardeş"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 7},
            {""answer_id"": 29, ""answer"": ""isim"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 8},
            {""answer_id"": 30, ""answer"": ""yaş"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 8},
            {""answer_id"": 31, ""answer"": ""şehir"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 8},
            {""answer_id"": 32, ""answer"": ""okul"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 8},
            {""answer_id"": 33, ""answer"": ""kedi"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 9},
            {""answer_id"": 34, ""answer"": ""köpek"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 9},
            {""answer_id"": 35, ""answer"": ""kuş"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 9},
            {""answer_id"": 36, ""answer"": ""balık"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 9},
            {""answer_id"": 37, ""answer"": ""kuş"", ""is_right_answer"": 1, ""distraction_level"": 0, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 10},
            {""answer_id"": 38, ""answer"": ""at"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 10},
            {""answer_id"": 39, ""answer"": ""inek"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 10},
            {""answer_id"": 40, ""answer"": ""tavşan"", ""is_right_answer"": 0, ""distraction_level"": 1, ""is_active"": ""1"", ""is_deleted"": ""0"", ""question_id"": 10}
        ]";
    }
}
