using System;
using Xunit;

namespace 我的记事本.Tests
{
    // 分行 through Cls_文本分行.文本分行, as MenuItem_分行_Click runs it, on lines that need no window.
    public class SplitTests
    {
        private static string[] 分行(Action<Class菜单参数> 设置, params string[] 文本行)
        {
            // Punctuation splitting is on in every case unless 设置 turns it off.
            Class菜单参数 参数 = new Class菜单参数 { 标点分行 = true };
            设置(参数);
            return new Cls_文本分行(文本行, 参数).文本分行();
        }

        [Fact]
        public void Punctuation_cuts_lines_and_keeps_or_drops_the_marks()
        {
            Assert.Equal(new[] { "你好", "世界", "再见" }, 分行(p => { }, "你好，世界。再见"));
            Assert.Equal(new[] { "你好，", "世界。", "再见" }, 分行(p => p.标点保留 = true, "你好，世界。再见"));
            // A full stop between digits is a decimal point and does not cut the line.
            Assert.Equal(new[] { "价格3.5元", "好" }, 分行(p => { }, "价格3.5元.好"));
        }

        [Fact]
        public void Quotes_and_brackets_are_removed_or_kept_and_a_lone_one_becomes_a_space()
        {
            Assert.Equal(new[] { "他说你好注" }, 分行(p => { }, "他说“你好”（注）"));
            Assert.Equal(new[] { "他说“你好”(注)" }, 分行(p => { p.引号保留 = p.括号保留 = true; p.英文格式 = true; }, "他说“你好”（注）"));
            // A quote or bracket without its partner becomes a space, an ASCII one under 英文格式.
            Assert.Equal(new[] { "他说 你好 注" }, 分行(p => { p.引号保留 = p.括号保留 = true; p.英文格式 = true; }, "他说“你好（注"));
            // Without 英文格式, the lone quote becomes a full-width space and ASCII brackets become
            // full-width ones.
            Assert.Equal(new[] { "他说　你好（注）" }, 分行(p => { p.引号保留 = p.括号保留 = true; }, "他说“你好(注)"));
        }

        [Fact]
        public void English_format_chooses_the_kind_of_space_and_merges_runs_of_them()
        {
            // Under 英文格式, a run of spaces of either width becomes a single ASCII space.
            Assert.Equal(new[] { "a b" }, 分行(p => p.英文格式 = true, "a　　b"));
            Assert.Equal(new[] { "a　b" }, 分行(p => { }, "a  b"));
        }

        [Fact]
        public void Dunhao_is_kept_deleted_or_replaced()
        {
            Assert.Equal(new[] { "甲、乙" }, 分行(p => p.顿号 = 0, "甲、乙"));
            Assert.Equal(new[] { "甲乙" }, 分行(p => p.顿号 = 1, "甲、乙"));
            Assert.Equal(new[] { "甲　乙" }, 分行(p => p.顿号 = 2, "甲、乙"));
            Assert.Equal(new[] { "甲和乙" }, 分行(p => { p.顿号 = 2; p.顿号替换文字 = "和"; }, "甲、乙"));
        }

        [Fact]
        public void Trims_and_empty_lines_follow_their_options()
        {
            // "！！" ends the text, leaving an empty piece, which is kept unless 删除空行 is set.
            Assert.Equal(new[] { " 啊 ", "" }, 分行(p => p.英文格式 = true, " 啊 ！！"));
            Assert.Equal(new[] { "啊 " }, 分行(p => { p.英文格式 = p.删除前置空格 = p.删除空行 = true; }, " 啊 ！！"));
            Assert.Equal(new[] { " 啊" }, 分行(p => { p.英文格式 = p.删除结尾空格 = p.删除空行 = true; }, " 啊 ！！"));
        }

        [Fact]
        public void A_long_line_is_cut_at_its_spaces_when_the_pieces_fit()
        {
            // With 每行字数 at 5, every space-separated piece fits, so the line is cut at its spaces.
            // The short line passes through unchanged.
            Assert.Equal(new[] { "abc", "defgh", "ij", "短行" },
                分行(p => { p.标点分行 = false; p.英文格式 = true; p.每行字数 = 5; }, "abc defgh ij", "短行"));
        }
    }
}
