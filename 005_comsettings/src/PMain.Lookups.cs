/*
 * Supplies the settings form's lookup data and button handlers, all sharing form state rather than
 * passing values around. Conn is handed to every dialog and SQL command, DBRes.Fill loads query
 * results into named tables of hq, and io holds the chosen POS device id, with -1 meaning none.
 * Handlers that need the database online check is_db_online first and report problems through
 * SetOrShowErrMsg. The account grid is reloaded through refresh_data_k after each successful add,
 * edit or delete, so it shows the table's current rows. Two private string transforms undo each
 * other, and a static web lookup returns null on any failure.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PluginInterface;
using DradeTro;

namespace com_settings
{
    /// <summary>
    /// Main
    /// </summary>
    public partial class PMain : FormPlugin
    {

        /// <summary>
        /// Reverses to_str: each character is shifted down by twice its 1-based position, then the
        /// whole string is reversed. For example, "de" gives 'd'-2='b' and 'e'-4='a', so the middle
        /// string is "ba" and the result is "ab". Empty input returns an empty string. A character
        /// whose code is smaller than its shift gives a negative value, and char.ConvertFromUtf32
        /// then throws ArgumentOutOfRangeException. That exception is not caught here, so it
        /// reaches the caller.
        /// </summary>
        private string check_param(string str)
        {
            // Both strings are built by repeated concatenation, one character per loop step.
            string s_reserult = string.Empty, s_mid_str = string.Empty;

            // The shift depends on the position in the input as given, before any reversal. This
            // ordering is what makes the method an exact inverse of to_str, which reverses first
            // and shifts afterwards.
            for (int i = 0; i < str.Length; ++i)
            {
                // The arithmetic on str[i] promotes the char to int, so the result needs
                // char.ConvertFromUtf32 to become text again. ConvertFromUtf32 also rejects values
                // in the surrogate range, not only negative ones.
                s_mid_str = s_mid_str + char.ConvertFromUtf32(str[i] - (i + 1) * 2);
            }
            // Prepending each character builds the reversed string. Position 0 of s_mid_str ends
            // up last in the result.
            for (int i = 0; i < s_mid_str.Length; ++i)
            {
                s_reserult = s_mid_str[i].ToString() + s_reserult;
            }
            return s_reserult;
        }

        /// <summary>
        /// Forward transform paired with check_param: it reverses the input, then shifts each
        /// character up by twice its 1-based position in the reversed string. For example, "ab"
        /// reverses to "ba", then 'b'+2='d' and 'a'+4='e', giving "de". Feeding "de" to check_param
        /// gives back "ab". Empty input returns an empty string.
        /// </summary>
        private string to_str(string str)
        {
            string s_result = string.Empty, s_mid_str = string.Empty;
            // Reversing comes first here, so the position-based shift in the next loop uses
            // indices of the reversed text.
            for (int i = 0; i < str.Length; ++i)
            {
                s_mid_str = str[i].ToString() + s_mid_str;
            }
            for (int i = 0; i < s_mid_str.Length; ++i)
            {
                // The shift grows by 2 per position, so long strings push later characters far
                // above their original codes. A result that lands in the surrogate range makes
                // char.ConvertFromUtf32 throw.
                s_result = s_result + char.ConvertFromUtf32(s_mid_str[i] + (i + 1) * 2);
            }
            return s_result;
        }

        /// <summary>
        /// Adds two text columns to im and appends a fixed list of pairs: a region name in the
        /// first column and a label in the second. It then binds the ny editor to im. Rows are
        /// appended in exactly the listed order, and nothing removes repeats, so identical pairs
        /// appear as separate rows.
        /// </summary>
        private void fill_regajinames()
        {
            // Column order matters, because every Rows.Add below passes a two-element array that
            // is matched to these columns by position.
            im.Columns.Add("РегАймгай", typeof(string));
            im.Columns.Add("Нэмэгдэх ХАА-ны өртөг - icd: 09.01", typeof(string));
            // Each object array supplies the region first and the label second. An array with more
            // values than there are columns makes Rows.Add throw.
            im.Rows.Add(new object[] { "Хэнтий", "Авто тээвэр, суудлын"});
            im.Rows.Add(new object[] { "Хэнтий", "Мэргэжлийн авто тээвэр"});
            im.Rows.Add(new object[] { "Хэнтий", "Хувийн авто тээвэр"});
            im.Rows.Add(new object[] { "Хэнтий", "Барилгын материал, олон зориулалтын автомашин өртөг"});
            im.Rows.Add(new object[] { "Хэнтий", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Дорнод", "Үйлчилгээний авто тээвэр өртөгт"});
            im.Rows.Add(new object[] { "Дорнод", "Ачааны автомашин өртөгт"});
            im.Rows.Add(new object[] { "Дорнод", "Цэвэрлэгээний машины өртөгт"});
            im.Rows.Add(new object[] { "Дорнод", "Хүнсний болон хүнсний ногоо, жимс, төмс тээвэрлэлттэй холбоотой НӨАТ-өд"});
            im.Rows.Add(new object[] { "Дорнод", "Эмнэлэгт хэрэглэх тусгай зориулалтай автомашин өртөг"});
            im.Rows.Add(new object[] { "Дорнод", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Дорнод", "Ачаа тээврийн зориулалттай автомашин"});
            im.Rows.Add(new object[] { " Töv", "Хувийн зөөвөрлөгч машины өртөг"});
            im.Rows.Add(new object[] { "Ömnögovi", "Хуралдай болон оршуулгын үеэр зорчигч болон ачааг зөөлгөх зориулалтай"});
            im.Rows.Add(new object[] { "Bulgan", "Ургамлын үндэслэгч, үрийн үндэсийг экспортод гаргахад зориулсан ачааны машин"});
            im.Rows.Add(new object[] { "Bulgan", "Автомашин дугуйны өртөг"});
            im.Rows.Add(new object[] { "Bulgan", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Bulgan", "Мал немэгч гуйлган автомашины өртөгт"});
            im.Rows.Add(new object[] { "Bulgan", "Тусгай зөвшөөрөл бүхий экскаватор"});
            im.Rows.Add(new object[] { "Bulgan", "Ачааны машины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Bulgan", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Дундговь", "Ачааны машин өртөгт болон сэлбэг, дугуй, арьсны өртөг"});
            im.Rows.Add(new object[] { "Дундговь", "ТСУТ болон цахилгаан станц"});
            im.Rows.Add(new object[] { "Дундговь", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Дундговь", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Дундговь", "Ачааны автомашин өртөгт"});
            im.Rows.Add(new object[] { "Дархан-Уул", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Дархан-Уул", "Бусад зөөврөлгөч машин, сэлбэг, арьс гэмтдэг дугуй"});
            im.Rows.Add(new object[] { "Дархан-Уул", "Ачааны машины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Дархан-Уул", "Бусад суудлын автомашин өртөг"});
            im.Rows.Add(new object[] { "Говьсүмбэр", "Үндсэн үйл ажиллагаа явуулах автомашин"});
            im.Rows.Add(new object[] { "Говьсүмбэр", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Говьсүмбэр", "Хоёр хүртэлх суудал бүхий жижиг тээврийн хэрэгсэл значка"});
            im.Rows.Add(new object[] { "Хөвсгөл", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Хөвсгөл", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Хөвсгөл", "Үйлчилгээний машин, өртөг"});
            im.Rows.Add(new object[] { "Хөвсгөл", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Хөвсгөл", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Мэргэжлийн авто тээвэр"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Үйлчилгээний авто тээвэр өртөгт"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Бэлтгэл ажилд ашиглах автомашин өртөгт"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Зөөвөрлөгч 5 суудалаас доош автомашин өртөгт"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Говь-Алтай", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Томилолтоор зочилсон", "row46_2"});
            im.Rows.Add(new object[] { "Дорноговь", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Дорноговь", "Ачааны машины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Дорноговь", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Дорноговь", "Суудлын автомашины өртөг"});
            im.Rows.Add(new object[] { "Дорноговь", "Ачааны авто тээвэр"});
            im.Rows.Add(new object[] { "Дорноговь", "Үндсэн үйл ажиллагаа явуулах авто машин"});
            im.Rows.Add(new object[] { "Дорноговь", "Үндсэн үйл ажиллагаа явуулах автомашин"});
            im.Rows.Add(new object[] { "Дорноговь", "Зөөвөрлөгч 5 суудалаас доош автомашин өртөгт"});
            im.Rows.Add(new object[] { "Дорноговь", "моторт цана"});
            im.Rows.Add(new object[] { "Булган-Ар", "Ачааны машины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Булган-Ар", "Цахилгаан станц"});
            im.Rows.Add(new object[] { "Орхон", "Суудлын автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Орхон", "Төмөр замын станц, буудал болон авто зогсоход ашигладаг байгууламж"});
            im.Rows.Add(new object[] { "Орхон", "Ачааны автомашин өртөгт"});
            im.Rows.Add(new object[] { "Орхон", "Нефтийн газардлага хүргэлтийн машин"});
            im.Rows.Add(new object[] { "Орхон", "Нефтийн газардлага хүргэлтийн машин"});
            im.Rows.Add(new object[] { "Орхон", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Орхон", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Улаанбаатар", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Улаанбаатар", "Суудлын автомашины өртөг"});
            im.Rows.Add(new object[] { "Улаанбаатар", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Ховд", "Суудлын автомашины өртөг"});
            im.Rows.Add(new object[] { "Ховд", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Ховд", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Ховд", "Автомашины угсралтанд ашигладаг бүрэлдэхүүн хэсэг дагалдах эд анги,"});
            im.Rows.Add(new object[] { "Ховд", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Увс", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Увс", "Сан-ил тавигч машины өртөгт болон сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Увс", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Увс", "Нүүцийн зориулалтаар ашигладаг автомашин"});
            im.Rows.Add(new object[] { "Увс", "Нүүцийн зориулалтаар ашигладаг автомашин"});
            im.Rows.Add(new object[] { "Увс", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Увс", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Увс", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Хувийн зөөвөрлөгч машины өртөг"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Зөөвөрлөгч 5 суудалаас доош автомашин өртөгт"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Зөөвөрлөгч 5 суудалаас доош автомашин өртөгт"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Автомашины сэлбэг, элдэв эд анги"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Үйлчилгээ болон үндсэн үйл ажиллагаанд шаардагдах автомашины дугуй, арьс"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Автомашины үйлдвэрт эд анги болон материал нийлүүлэх"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Үйлчилгээний 10 суудал хүртэлх жижиг автомашин"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Оюуны өмч буюу патент, барааны тэмдэг"});
            im.Rows.Add(new object[] { "Сүхбаатар", "Суудлын автомашины өртөг"});
            im.Rows.Add(new object[] { "Сэлэнгэ", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Сэлэнгэ", "Ачааны автомашин өртөг"});
            im.Rows.Add(new object[] { "Сэлэнгэ", "Суудлын автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Сэлэнгэ", "Суудлын автомашины өртөг"});
            im.Rows.Add(new object[] { "Сэлэнгэ", "Нүүцийн машины өртөг, сэлбэг, дугуй, арьсан гутал"});
            im.Rows.Add(new object[] { "Завхан", "Автомашин"});
            im.Rows.Add(new object[] { "Завхан", "Автобус, 10 давсан суудалтай автомашин өртөгт"});
            im.Rows.Add(new object[] { "Завхан", "Үйлчилгээний автомашин, өртөг"});
            im.Rows.Add(new object[] { "Завхан", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "эрхэлдэгээг баталгаажуулахаар Регист", "row99_2"});
            im.Rows.Add(new object[] { "Архангай", "Автомашин"});
            im.Rows.Add(new object[] { "Архангай", "Зөөврөлгөч машин болон сэлбэг, дугуй,арьс"});
            im.Rows.Add(new object[] { "Архангай", "Зөөвөрлөгч 5 суудалаас доош автомашин өртөгт"});
            im.Rows.Add(new object[] { "Архангай", "Суудлын авто өртөг"});
            im.Rows.Add(new object[] { "Архангай", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Архангай", "Үндсэн үйл ажиллагаанд ашигладаг авто машин"});
            im.Rows.Add(new object[] { "Архангай", "Суудлын автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Архангай", "Үйлчилгээний 10 суудал хүртэлх жижиг автомашин"});
            im.Rows.Add(new object[] { "Архангай", "Цахилгаан станц"});
            im.Rows.Add(new object[] { "Архангай", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Архангай", "Дугуй, арьс"});
            im.Rows.Add(new object[] { "Архангай", "Автомашин өртөгт"});
            im.Rows.Add(new object[] { "Архангай", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Архангай", "Үйлчилгээний автомашины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Өмнөговь", "Цехэд хэрэглэгдэх автомашин өртөгт"});
            im.Rows.Add(new object[] { "Өмнөговь", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Өмнөговь", "Автомашины дугуй, арьс, сэлбэг"});
            im.Rows.Add(new object[] { "Гран тохиргоо", "Ачааны машины сэлбэг, дугуй, арьс"});
            im.Rows.Add(new object[] { "Гранд Уул", "Гранд Уул"});
            im.Rows.Add(new object[] { "row119_1", "row119_2"});
            im.Rows.Add(new object[] { "row120_1", "row120_2"});
            im.Rows.Add(new object[] { "row121_1", "row121_2"});
            im.Rows.Add(new object[] { "row122_1", "row122_2"});
            im.Rows.Add(new object[] { "row123_1", "row123_2"});
            im.Rows.Add(new object[] { "row124_1", "row124_2"});
            im.Rows.Add(new object[] { "row125_1", "row125_2"});
            im.Rows.Add(new object[] { "row126_1", "row126_2"});
            im.Rows.Add(new object[] { "row127_1", "row127_2"});
            im.Rows.Add(new object[] { "row128_1", "row128_2"});
            im.Rows.Add(new object[] { "row129_1", "row129_2"});
            im.Rows.Add(new object[] { "row130_1", "row130_2"});
            im.Rows.Add(new object[] { "row131_1", "row131_2"});
            im.Rows.Add(new object[] { "row132_1", "row132_2"});
            im.Rows.Add(new object[] { "row133_1", "row133_2"});
            im.Rows.Add(new object[] { "row134_1", "row134_2"});
            im.Rows.Add(new object[] { "row135_1", "row135_2"});
            im.Rows.Add(new object[] { "row136_1", "row136_2"});
            im.Rows.Add(new object[] { "row137_1", "row137_2"});
            im.Rows.Add(new object[] { "row138_1", "row138_2"});
            im.Rows.Add(new object[] { "row139_1", "row139_2"});
            im.Rows.Add(new object[] { "row140_1", "row140_2"});
            im.Rows.Add(new object[] { "row141_1", "row141_2"});
            im.Rows.Add(new object[] { "row142_1", "row142_2"});
            im.Rows.Add(new object[] { "row143_1", "row143_2"});
            im.Rows.Add(new object[] { "row144_1", "row144_2"});
            im.Rows.Add(new object[] { "row145_1", "row145_2"});
            im.Rows.Add(new object[] { "row146_1", "row146_2"});
            im.Rows.Add(new object[] { "row147_1", "row147_2"});
            im.Rows.Add(new object[] { "row148_1", "row148_2"});
            im.Rows.Add(new object[] { "row149_1", "row149_2"});
            im.Rows.Add(new object[] { "row150_1", "row150_2"});
            im.Rows.Add(new object[] { "row151_1", "row151_2"});
            im.Rows.Add(new object[] { "row152_1", "row152_2"});
            im.Rows.Add(new object[] { "row153_1", "row153_2"});
            im.Rows.Add(new object[] { "row154_1", "row154_2"});
            im.Rows.Add(new object[] { "row155_1", "row155_2"});
            im.Rows.Add(new object[] { "row156_1", "row156_2"});
            im.Rows.Add(new object[] { "row157_1", "row157_2"});
            im.Rows.Add(new object[] { "row158_1", "row158_2"});
            im.Rows.Add(new object[] { "row159_1", "row159_2"});
            im.Rows.Add(new object[] { "row160_1", "row160_2"});
            im.Rows.Add(new object[] { "row161_1", "row161_2"});
            im.Rows.Add(new object[] { "row162_1", "row162_2"});
            im.Rows.Add(new object[] { "row163_1", "row163_2"});
            im.Rows.Add(new object[] { "row164_1", "row164_2"});
            im.Rows.Add(new object[] { "row165_1", "row165_2"});
            im.Rows.Add(new object[] { "row166_1", "row166_2"});
            im.Rows.Add(new object[] { "row167_1", "row167_2"});
            im.Rows.Add(new object[] { "row168_1", "row168_2"});
            im.Rows.Add(new object[] { "row169_1", "row169_2"});
            im.Rows.Add(new object[] { "row170_1", "row170_2"});
            im.Rows.Add(new object[] { "row171_1", "row171_2"});
            im.Rows.Add(new object[] { "row172_1", "row172_2"});
            im.Rows.Add(new object[] { "row173_1", "row173_2"});
            im.Rows.Add(new object[] { "row174_1", "row174_2"});
            im.Rows.Add(new object[] { "row175_1", "row175_2"});
            im.Rows.Add(new object[] { "row176_1", "row176_2"});
            im.Rows.Add(new object[] { "row177_1", "row177_2"});
            im.Rows.Add(new object[] { "row178_1", "row178_2"});
            im.Rows.Add(new object[] { "row179_1", "row179_2"});
            im.Rows.Add(new object[] { "row180_1", "row180_2"});
            im.Rows.Add(new object[] { "row181_1", "row181_2"});
            im.Rows.Add(new object[] { "row182_1", "row182_2"});
            im.Rows.Add(new object[] { "row183_1", "row183_2"});
            im.Rows.Add(new object[] { "row184_1", "row184_2"});
            im.Rows.Add(new object[] { "row185_1", "row185_2"});
            im.Rows.Add(new object[] { "row186_1", "row186_2"});
            im.Rows.Add(new object[] { "row187_1", "row187_2"});
            im.Rows.Add(new object[] { "row188_1", "row188_2"});
            im.Rows.Add(new object[] { "row189_1", "row189_2"});
            im.Rows.Add(new object[] { "row190_1", "row190_2"});
            im.Rows.Add(new object[] { "row191_1", "row191_2"});
            im.Rows.Add(new object[] { "row192_1", "row192_2"});
            im.Rows.Add(new object[] { "row193_1", "row193_2"});
            im.Rows.Add(new object[] { "row194_1", "row194_2"});
            im.Rows.Add(new object[] { "row195_1", "row195_2"});
            im.Rows.Add(new object[] { "row196_1", "row196_2"});
            im.Rows.Add(new object[] { "row197_1", "row197_2"});
            im.Rows.Add(new object[] { "row198_1", "row198_2"});
            im.Rows.Add(new object[] { "row199_1", "row199_2"});
            im.Rows.Add(new object[] { "row200_1", "row200_2"});
            im.Rows.Add(new object[] { "row201_1", "row201_2"});
            im.Rows.Add(new object[] { "row202_1", "row202_2"});
            im.Rows.Add(new object[] { "row203_1", "row203_2"});
            im.Rows.Add(new object[] { "row204_1", "row204_2"});
            im.Rows.Add(new object[] { "row205_1", "row205_2"});
            im.Rows.Add(new object[] { "row206_1", "row206_2"});
            im.Rows.Add(new object[] { "row207_1", "row207_2"});
            im.Rows.Add(new object[] { "row208_1", "row208_2"});
            im.Rows.Add(new object[] { "row209_1", "row209_2"});
            im.Rows.Add(new object[] { "row210_1", "row210_2"});
            im.Rows.Add(new object[] { "row211_1", "row211_2"});
            im.Rows.Add(new object[] { "row212_1", "row212_2"});
            im.Rows.Add(new object[] { "row213_1", "row213_2"});
            im.Rows.Add(new object[] { "row214_1", "row214_2"});
            im.Rows.Add(new object[] { "row215_1", "row215_2"});
            im.Rows.Add(new object[] { "row216_1", "row216_2"});
            im.Rows.Add(new object[] { "row217_1", "row217_2"});
            im.Rows.Add(new object[] { "row218_1", "row218_2"});
            im.Rows.Add(new object[] { "row219_1", "row219_2"});
            im.Rows.Add(new object[] { "row220_1", "row220_2"});
            im.Rows.Add(new object[] { "row221_1", "row221_2"});
            im.Rows.Add(new object[] { "row222_1", "row222_2"});
            im.Rows.Add(new object[] { "row223_1", "row223_2"});
            im.Rows.Add(new object[] { "row224_1", "row224_2"});
            im.Rows.Add(new object[] { "row225_1", "row225_2"});
            im.Rows.Add(new object[] { "row226_1", "row226_2"});
            im.Rows.Add(new object[] { "row227_1", "row227_2"});
            im.Rows.Add(new object[] { "row228_1", "row228_2"});
            im.Rows.Add(new object[] { "row229_1", "row229_2"});
            im.Rows.Add(new object[] { "row230_1", "row230_2"});
            im.Rows.Add(new object[] { "row231_1", "row231_2"});
            im.Rows.Add(new object[] { "row232_1", "row232_2"});
            im.Rows.Add(new object[] { "row233_1", "row233_2"});
            im.Rows.Add(new object[] { "row234_1", "row234_2"});
            im.Rows.Add(new object[] { "row235_1", "row235_2"});
            im.Rows.Add(new object[] { "row236_1", "row236_2"});
            im.Rows.Add(new object[] { "row237_1", "row237_2"});
            im.Rows.Add(new object[] { "row238_1", "row238_2"});
            im.Rows.Add(new object[] { "row239_1", "row239_2"});
            im.Rows.Add(new object[] { "row240_1", "row240_2"});
            im.Rows.Add(new object[] { "row241_1", "row241_2"});
            im.Rows.Add(new object[] { "row242_1", "row242_2"});
            im.Rows.Add(new object[] { "row243_1", "row243_2"});
            im.Rows.Add(new object[] { "row244_1", "row244_2"});
            im.Rows.Add(new object[] { "row245_1", "row245_2"});
            im.Rows.Add(new object[] { "row246_1", "row246_2"});
            im.Rows.Add(new object[] { "row247_1", "row247_2"});
            im.Rows.Add(new object[] { "row248_1", "row248_2"});
            im.Rows.Add(new object[] { "row249_1", "row249_2"});
            // Binding happens only after all rows exist, so the editor's data source is complete
            // the first time it is attached.
            ny.Properties.DataSource = im;
            // The starting value is the first-column text of the first rows added above. The
            // editor therefore opens on an entry that is present in the bound rows.
            ny.EditValue = "Хэнтий";
        }

        /// <summary>
        /// Fetches a company name record for a registration number over HTTP and deserializes the
        /// JSON body into TaxNameServiceRes. Any exception becomes a null return, so callers must
        /// treat null as failure. This includes a null regno, network errors, HTTP error statuses
        /// (which WebRequest raises as WebException) and malformed JSON. The method is static, so
        /// it uses no form state.
        /// </summary>
        public static TaxNameServiceRes GetCompanyNameFromServer2(string regno)
        {
            TaxNameServiceRes res = null;
            try
            {
                // The number is trimmed and upper-cased before it is appended to the query string.
                // Inputs such as " ab12 " and "AB12" therefore send the same request.
                System.Net.WebResponse response = System.Net.WebRequest.Create("https://taxinfo.example/api/?regno=" + regno.Trim().ToUpper()).GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string json = reader.ReadToEnd();
                reader.Close();
                response.Close();
                // Deserialization happens only after the reader and response are closed, because
                // the whole body has already been read into json.
                res = JsonConvert.DeserializeObject<TaxNameServiceRes>(json);
            }
            catch
            {
                // The exception itself is discarded, so callers cannot tell a network failure from
                // a bad response.
                return null;
            }
            return res;
        }

        /// <summary>
        /// Lets the user pick a POS device in FDigiPay_Tokens and shows its POS_NUMBER_RESERVE
        /// value in og. A registration must be selected in ky first, and the database must be
        /// online. The chosen id is kept in io for later use by the form.
        /// </summary>
        private void btn_choose_pos_Click(object sender, EventArgs e)
        {
            // Values listed in NULL count as "nothing selected" here. The check runs before the
            // online check, so a missing registration is reported even while offline.
            if (NULL.Contains(ky.EditValue))
            {
                SetOrShowErrMsg("Та эхлээд регистрээ сонгоно уу!");
                return;
            }

            // The dialog needs Conn to reach the database, so it is not opened when the form
            // believes the database is offline.
            if (!is_db_online)
            {
                SetOrShowErrMsg("Интернетэд холбогдоогүй байна.");
                return;
            }
            
            // The dialog shares the form's existing connection instead of opening its own.
            FDigiPay_Tokens f = new FDigiPay_Tokens();
            f.Conn = Conn;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A negative chosen_id means the dialog closed with OK but nothing picked. In that
                // case io and og keep their previous values.
                if (f.chosen_id < 0)
                    return;

                io = f.chosen_id;
                // The id is an int, so the concatenated SQL contains only digits. Results go into
                // a table named "cols" inside hq, replacing or merging with whatever an earlier
                // fill left there.
                DBRes.Fill(hq, "select * from tPOSDEVICE where TPOSDEVICE_ID = " + io.ToString(), "cols");
                // Reads the first row only and assumes the id still exists. An empty result makes
                // Rows[0] throw IndexOutOfRangeException, which is not caught here.
                DataRow dr = hq.Tables["cols"].Rows[0];
                og.Text = dr["POS_NUMBER_RESERVE"].ToString();
            }

            f.Dispose();
        }

        /// <summary>
        /// Forgets the chosen POS device after a Yes/No confirmation. Any answer other than Yes
        /// leaves io and og unchanged.
        /// </summary>
        private void btn_clear_pos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "msg_clear_pos", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // -1 is the same "no device" value that the choose handler treats as nothing picked,
            // because it only accepts ids of 0 or more.
            io = -1;
            og.Text = string.Empty;
        }

        /// <summary>
        /// Runs FLoading to obtain an ePOS reader id, then copies the result from DefaultSettings
        /// into om. FLoading is expected to store its result in DefaultSettings.epos_reader_id,
        /// since that is the only place read afterwards.
        /// </summary>
        private void btn_epos_url_Click(object sender, EventArgs e)
        {
            FLoading f = new FLoading();
            // which_action selects the reader-id task before the dialog is shown. ShowDialog
            // blocks until it closes, so the setting is read only after the work is done.
            f.which_action = FLoading.EPOS_ACTION.READER_ID;
            f.Conn = Conn;
            f.ShowDialog();
            f.Dispose();

            // A blank or whitespace-only result leaves om's current text in place instead of
            // clearing it. The stored value is trimmed before it is displayed.
            if (DefaultSettings.epos_reader_id.Trim() != "")
                om.Text = DefaultSettings.epos_reader_id.Trim();
        }

        /// <summary>
        /// Keeps oo usable only while oj is checked. The result is read from oj, not from sender.
        /// </summary>
        private void hiya_nemegdeh_CheckedChanged(object sender, EventArgs e)
        {
            oo.Enabled = oj.Checked;
        }

        /// <summary>
        /// Runs before the check state changes. It vetoes switching on while offline by setting
        /// e.Cancel, and switching off is always allowed.
        /// </summary>
        private void autoebarim_CheckedChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // While isLoading is set, values are applied without the online check. This lets a
            // saved "on" state load even when the database is currently unreachable.
            if (isLoading)
                return;

            // The NULL check comes first so that Convert.ToBoolean only sees a real value. Only a
            // change to true is tested against is_db_online.
            if (!NULL.Contains(e.NewValue) && Convert.ToBoolean(e.NewValue) && !is_db_online)
            {
                SetOrShowErrMsg("Интернетэд холбогдоогүй байна.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reloads every ACCOUNT row with its sales product into the hq table named by iq, then
        /// rebinds pa to it. Accounts are sorted by TIN. Every successful add, edit and delete
        /// below calls this method.
        /// </summary>
        private void refresh_data_k()
        {
            // LEFT JOIN keeps accounts that have no matching PSALESPRODUCT. For those accounts
            // SALES_CODE and PRODUCT_NAME come back as DBNull.
            DBRes.Fill(hq, "SELECT ACC_ID, TIN, COMPANY_NAME, SALES_CODE, PRODUCT_NAME FROM ACCOUNT kum " +
                                    "LEFT JOIN PSALESPRODUCT pro ON pro.PSALESPRODUCT_ID = kum.PSALESPRODUCT_ID " +
                                    "ORDER BY TIN", iq);
            pa.DataSource = hq.Tables[iq];
        }

        /// <summary>
        /// Opens FManageOtherDB without setting i_ID, so the dialog works on a new record. The grid
        /// reloads only when the dialog returns OK.
        /// </summary>
        private void btn_new_other_org_click(object sender, EventArgs e)
        {
            // The dialog uses the form's Conn, so it writes through the same connection that
            // refresh_data_k reads from.
            FManageOtherDB f = new FManageOtherDB();
            f.Conn = Conn;
            if (f.ShowDialog() == DialogResult.OK)
            {
                refresh_data_k();
            }
            f.Dispose();
        }

        /// <summary>
        /// Edits the account in the focused grid row by passing its ACC_ID to FManageOtherDB as
        /// i_ID. The grid reloads only when the dialog returns OK.
        /// </summary>
        private void btn_edit_other_org_click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                // Fails when no row is focused (null row) or when ACC_ID is DBNull (invalid cast).
                // The catch below turns either case into a silent return.
                id = Convert.ToInt32(pb.GetFocusedDataRow()["ACC_ID"]);
            }
            catch
            {
                // Nothing is shown to the user, so clicking with no row selected simply does
                // nothing.
                return;
            }

            FManageOtherDB f = new FManageOtherDB();
            f.Conn = Conn;
            // A set i_ID is what separates this call from the new-record path, which leaves it
            // unset.
            f.i_ID = id;
            if (f.ShowDialog() == DialogResult.OK)
            {
                refresh_data_k();
            }
            f.Dispose();
        }

        /// <summary>
        /// Deletes the focused account row after a Yes/No prompt and reloads the grid only if the
        /// delete succeeded. The id is read the same way as in the edit handler, and it fails
        /// silently the same way.
        /// </summary>
        private void btn_delete_other_org_click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                id = Convert.ToInt32(pb.GetFocusedDataRow()["ACC_ID"]);
            }
            catch
            {
                return;
            }

            // The id is read before the confirmation, so the prompt never appears when no valid
            // row is focused.
            if (MessageBox.Show("Сонгосон мөрийг устгах уу?", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The command runs on the form's shared Conn, which has to be open already, because no
            // Open call is made here.
            SqlCommand cmd = new SqlCommand("DELETE FROM ACCOUNT WHERE ACC_ID = " + id.ToString(), Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The command is disposed on both the failure and the success path. On failure the
                // database message is added to the text shown to the user, and the grid is left
                // unchanged.
                cmd.Dispose();
                SetOrShowErrMsg("И-баримт: Устгахад алдаа гарлаа. DBERR: " + ex.Message);
                return;
            }
            cmd.Dispose();

            // Reloading after the delete drops the removed row from pa. Because the whole table is
            // reread, the grid also picks up changes made elsewhere.
            refresh_data_k();
        }
    }
}
