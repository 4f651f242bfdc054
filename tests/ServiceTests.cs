/*
 * Tests the localized text lookups, the server time request with its per-second tick, and the time
 * formatting. VSLocalization reloads its texts when the language changes and answers section, key,
 * array and count lookups from them. VSServerTime is pointed at a local TimeServer or at a broken
 * address, and the result it passes to its callback is printed for the test to parse.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using LitJson;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void TextsLoadForTheLanguageAndTheFiveLookupsReadThem()
    {
        Start();
        // The default texts are English.
        Assert.Equal("Yes", VSLocalization.instance.TXTL("exit", "yes"));
        Assert.Contains("Prochainement / Veux-tu vraiment quitter le jeu ?", Run("lang FR"));
        var texts = VSLocalization.instance;
        // TXTL and TXTL2 read a key within a section, and ATXTL reads an array by index; ATXTLCNT
        // counts 2 answers and 3 exit entries, and French sets GameLanguage to 1.
        Assert.Equal(new[] { "Oui", "Non", "Non" }, new[] { texts.TXTL("exit", "yes"), texts.TXTL2("exit", "no"), texts.ATXTL("answers", 1) });
        Assert.Equal("Veux-tu vraiment quitter le jeu ?", (string)texts.ATXTL2("exit")["question"]);
        Assert.Equal(new[] { 2, 3, 1 }, new[] { texts.ATXTLCNT("answers"), texts.ATXTLCNT("exit"), xGameVar.GameLanguage });
        Assert.Contains("Coming Soon / Do you really want to exit the game?", Run("lang EN"));
    }

    [Fact]
    public void ALanguageAboveFiveFallsBackToEnglishAndTheSameOneChangesNothing()
    {
        Start();
        Assert.Contains("Sei sicuro di voler uscire dal gioco?", Run("lang IT"));
        var texts = VSLocalization.instance;
        xGameVar.GameLanguage = 9;
        // Setting the language it already has leaves GameLanguage untouched at 9; the value 6
        // falls back to English and resets GameLanguage to 0.
        texts.currenLang = LANGUAGE.IT;
        Assert.Equal(9, xGameVar.GameLanguage);
        texts.currenLang = (LANGUAGE)6;
        Assert.Equal(new[] { "0", "Yes" }, new[] { xGameVar.GameLanguage.ToString(), texts.TXTL("exit", "yes") });

        // Changing the object that ATXTL2 returns leaves the stored text as it was.
        JsonData copy = texts.ATXTL2("exit");
        copy["yes"] = "changed";
        Assert.Equal("Yes", texts.TXTL("exit", "yes"));
    }

    [Fact]
    public void ServerTimeAnswersWithTheServersTimeThenTicksEachSecond()
    {
        Start();
        var before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The reported time must fall between the Unix seconds taken before and after the request;
        // after 60 more frames exactly one tick line appears, showing time + 2.
        var time = long.Parse(Regex.Match(Run("servertime"), @"server time: VSSTResultSuccess (\d+)").Groups[1].Value);
        Assert.InRange(time, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        Assert.True(VSServerTime.instance.isInit);
        Assert.Equal(new[] { "tick: " + (time + 2) }, Run("frames 60").Split('\n').Where(l => l.StartsWith("tick")).Select(l => l.Split(' ').Take(2).Aggregate((a, b) => a + " " + b)));
    }

    [Fact]
    public void AnUnreachableServerOrABadAnswerGivesTheFailureCallback()
    {
        Start();
        var closed = new TimeServer();
        closed.Stop();
        // A stopped server and a wrong path both report failure with -99999999.
        Assert.Contains("server time: VSSTResultFailure -99999999", Run("servertime " + closed.Url + "/gettime.php"));
        Assert.Contains("server time: VSSTResultFailure -99999999", Run("servertime " + VSServerTime.instance.url.Replace("gettime", "other")));

        var serverTime = new UnityEngine.GameObject("time").AddComponent<VSServerTime>();
        // A null URL leaves the component uninitialised.
        serverTime.init(null, t => { });
        Assert.False(serverTime.isInit);
    }

    [Fact]
    public void TimeIsWrittenAsHoursMinutesAndSeconds()
    {
        // 3725 seconds is 1 hour, 2 minutes and 5 seconds; 90059 gives 25 hours, so hours are not
        // wrapped at 24.
        Assert.Equal("01:02:05", VSServerTime.intTimeToString(3725));
        Assert.Equal("25:00:59", VSServerTime.intTimeToString(90059));
    }
}
