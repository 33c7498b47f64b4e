/*
 * Tests MelvaVo string, number, collection and reflection extensions, plus SafeConvert and
 * Tokeniser. Each assertion feeds in a literal and checks the result, including null and blank
 * inputs, so the fallback for each helper is visible here.
 */
using MelvaVo.Extensions.Core;
using MelvaVo.Extensions.Core.DataConvertion;
using MelvaVo.Extensions.Core.Extensions;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;
using Xunit;

namespace Backend.Tests.MelvaVo;

public class CoreExtensionsTests
{
    /// <summary>
    /// A lone space is not numeric, so blank text does not count as digits.
    /// </summary>
    [Theory]
    [InlineData("0123", true)]
    [InlineData("12a", false)]
    [InlineData(" ", false)]
    public void IsNumeric_accepts_only_digits(string source, bool expected) => Assert.Equal(expected, source.IsNumeric());

    [Fact]
    public void Type_checks_tell_integers_ordinals_and_email_addresses()
    {
        Assert.True("-42".IsInteger());
        Assert.False("4.2".IsInteger());
        // The suffix must suit the number: 112th is right because 12 takes th, and 11st is wrong.
        Assert.True("22nd".IsOrdinal());
        Assert.False("22".IsOrdinal());
        Assert.True("112th".IsOrdinal());
        Assert.False("11st".IsOrdinal());
        Assert.True("someone@example.com".IsEmailAddress());
        Assert.False("someone@example".IsEmailAddress());
        Assert.False(((string)null).IsEmailAddress());
    }

    [Fact]
    public void Removals_take_out_the_named_characters()
    {
        Assert.Equal("Hll Wrld", "Hello World".RemoveVowels());
        Assert.Equal("abc", "a1b2c3".RemoveNumbers());
        Assert.Equal("Hello World", "<b>Hello</b> World".RemoveHtmlTags());
        // Tabs and line breaks count as white space. Each run collapses to one space and the ends
        // are trimmed.
        Assert.Equal("a b c", "  a \t b\r\n  c ".RemoveExtraWhiteSpace());
        // Text made only of white space collapses to one space, not to an empty string.
        Assert.Equal(" ", "   ".RemoveExtraWhiteSpace());
    }

    [Fact]
    public void Manipulations_space_truncate_and_obfusticate()
    {
        Assert.Equal("Proof Certificate Type", "ProofCertificateType".AddSpaceBetweenWords());
        Assert.Equal("proof certificate", "proof_certificate".AddSpaceBetweenWords());
        // The suffix counts toward the length, so 5 letters plus "..." make 8. A length smaller
        // than the suffix returns only the suffix.
        Assert.Equal("Hello...", "Hello World".Truncate(8, "..."));
        Assert.Equal("Hi", "Hi".Truncate(8, "..."));
        Assert.Equal("Hello World", "Hello World".Truncate(11, "..."));
        Assert.Equal("...", "Hello World".Truncate(2, "..."));
        // The input is trimmed first. The 2 leading and 2 trailing characters stay, and the 6
        // between become asterisks. A value too short to keep both ends, like abc, is masked
        // completely.
        Assert.Equal("12******90", " 1234567890 ".Obfusticate(2, 2));
        Assert.Equal("***", "abc".Obfusticate(2, 2));
        Assert.Equal(string.Empty, ((string)null).Obfusticate(2, 2));
    }

    [Fact]
    public void Conversions_fall_back_to_defaults()
    {
        // The given default comes back for blank, null or unparsable text, with no exception.
        Assert.Equal(42, "42".SafeConvert(0));
        Assert.Equal(7, " ".SafeConvert(7));
        Assert.Equal(12.5m, SafeConvert.Convert("12.5", 0m));
        Assert.Equal(3, SafeConvert.Convert<int>(null, 3));
        Assert.Equal(5, "abc".SafeConvert(5));
        Assert.Equal(5, SafeConvert.Convert("abc", 5));
        var id = Guid.NewGuid();
        Assert.Equal(id, id.ToString().ToGuid());
        Assert.Equal(Guid.Empty, "not a guid".ToGuid());
        // Comparison ignores case and treats two nulls as a match, but null against text as no
        // match.
        Assert.True("ABC".IsMatch("abc"));
        Assert.True(((string)null).IsMatch(null));
        Assert.False("abc".IsMatch(null));
    }

    [Fact]
    public void Tokeniser_keeps_a_quoted_separator_and_joins_back()
    {
        // Quotes group text that contains the separator and are dropped from the word, so three
        // words result.
        var tokeniser = new Tokeniser("one,\"two,three\",four");

        Assert.Equal(new[] { "one", "two,three", "four" }, tokeniser.Words);
        Assert.Equal("one", tokeniser.FirstWord);
        Assert.Equal("four", tokeniser.LastWord);
        // The second argument wraps each word and the first goes between them. The extension's
        // default separator is a comma, and a null sequence gives an empty string.
        Assert.Equal("'one';'two,three';'four'", tokeniser.Join(";", "'"));
        Assert.Equal("a|b", new[] { "a", "b" }.Join("|"));
        Assert.Equal(",,a", new[] { "", "", "a" }.Join());
        Assert.Equal(string.Empty, ((IEnumerable<string>)null).Join());
    }

    [Theory]
    [InlineData(1, "1st")]
    [InlineData(11, "11th")]
    [InlineData(22, "22nd")]
    [InlineData(113, "113th")]
    public void AsOrdinal_suffixes_with_teens_as_th(int value, string expected) => Assert.Equal(expected, value.AsOrdinal());

    [Fact]
    public void AddOrUpdate_adds_then_replaces()
    {
        var target = new Dictionary<string, int>();
        target.AddOrUpdate("a", 1);
        target.AddOrUpdate("a", 2);
        Assert.Equal(2, target["a"]);
    }

    [Fact]
    public void IsDecoratedWith_reads_class_attributes()
    {
        // The nested Audited class carries DoNotAudit and the test class does not.
        Assert.True(typeof(Audited).IsDecoratedWith<DoNotAuditAttribute>());
        Assert.False(typeof(CoreExtensionsTests).IsDecoratedWith<DoNotAuditAttribute>());
    }

    [DoNotAudit]
    private class Audited { }
}
