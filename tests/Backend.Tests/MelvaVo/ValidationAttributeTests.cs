/*
 * Exercises the custom MelvaVo validation attributes on one Subject class whose defaults satisfy
 * every rule. Each test changes one or two properties and checks, through Failures, which member
 * names the standard Validator reports, so each rule is seen to fire on its own.
 */
using System.ComponentModel.DataAnnotations;
using MelvaVo.Extensions.Validation.Attributes;
using Xunit;

namespace Backend.Tests.MelvaVo;

public class ValidationAttributeTests
{
    private class Subject
    {
        [CollectionMustBePopulated(ErrorMessage = "Need items")]
        public List<string> Items { get; set; } = new() { "one" };

        /// <summary>
        /// Inclusive lets Start equal End; StrictStart below passes false, so equality fails there.
        /// </summary>
        [DateMustBeLessThan(nameof(End), inclusive: true)]
        public DateTime Start { get; set; } = new DateTime(2024, 1, 1);

        [DateMustBeLessThan(nameof(End), false)]
        public DateTime StrictStart { get; set; } = new DateTime(2024, 1, 1);

        public DateTime End { get; set; } = new DateTime(2024, 2, 1);

        /// <summary>
        /// Approved must be true only when Kind is "Live"; with the default "Lab", null is
        /// accepted.
        /// </summary>
        [MustBeWhenConditionMet(true, nameof(Kind), "Live")]
        public bool? Approved { get; set; }

        public string Kind { get; set; } = "Lab";

        /// <summary>
        /// Target is required only while NeedsTarget is true.
        /// </summary>
        [RequiredIfOtherPropertyValueIs(nameof(NeedsTarget), true)]
        public string Target { get; set; }

        public bool NeedsTarget { get; set; }

        /// <summary>
        /// The bounds are written as strings. Amount is nullable and left null by default, and
        /// AtLeast starts exactly on its bound.
        /// </summary>
        [DecimalGreaterThan("0.5")]
        public decimal? Amount { get; set; }

        [DecimalGreaterThanOrEqual("0.5")]
        public decimal AtLeast { get; set; } = 0.5m;
    }

    private static List<string> Failures(Subject subject)
    {
        var results = new List<ValidationResult>();
        // Passing true validates every property attribute; with false only Required attributes
        // would run, and these custom rules would be skipped.
        Validator.TryValidateObject(subject, new ValidationContext(subject), results, true);
        return results.SelectMany(r => r.MemberNames).ToList();
    }

    [Fact]
    public void A_subject_meeting_every_rule_is_valid() => Assert.Empty(Failures(new Subject()));

    [Fact]
    public void CollectionMustBePopulated_refuses_empty_and_null_with_its_message()
    {
        var subject = new Subject { Items = new List<string>() };
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(subject, new ValidationContext(subject), results, true);

        Assert.Equal("Need items", Assert.Single(results).ErrorMessage);
        // Null counts as unpopulated, just like an empty list.
        Assert.Equal(new[] { "Items" }, Failures(new Subject { Items = null }));
    }

    [Fact]
    public void DateMustBeLessThan_honours_inclusive()
    {
        var end = new DateTime(2024, 2, 1);
        Assert.Equal(new[] { "StrictStart" }, Failures(new Subject { Start = end, StrictStart = end }));
        Assert.Equal(new[] { "Start" }, Failures(new Subject { Start = end.AddDays(1) }));
    }

    [Fact]
    public void MustBeWhenConditionMet_applies_only_when_the_other_value_matches()
    {
        Assert.Equal(new[] { "Approved" }, Failures(new Subject { Kind = "Live", Approved = false }));
        Assert.Empty(Failures(new Subject { Kind = "Live", Approved = true }));
    }

    [Fact]
    public void RequiredIfOtherPropertyValueIs_needs_a_non_blank_value_when_triggered()
    {
        // A lone space counts as blank, so it fails once the rule is triggered.
        Assert.Equal(new[] { "Target" }, Failures(new Subject { NeedsTarget = true, Target = " " }));
        Assert.Empty(Failures(new Subject { NeedsTarget = true, Target = "chain" }));
    }

    [Fact]
    public void Decimal_bounds_are_exclusive_and_inclusive()
    {
        // 0.5 fails the strict bound though it equals it, while 0.49 falls below the inclusive
        // bound.
        Assert.Equal(new[] { "Amount" }, Failures(new Subject { Amount = 0.5m }));
        Assert.Equal(new[] { "AtLeast" }, Failures(new Subject { AtLeast = 0.49m }));
    }
}
