/*
 * Tests pin the exact text that ToStringUtils produces for call-list tables, key=value records,
 * empty inputs and absent keys, and then compare the assembly's identity attributes with
 * AssemblyConstants. Each test builds its dictionaries inline and asserts whole output strings, so
 * any change to padding, key order or separators will fail them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using de.cyteren.integration.uci.net.v21.remoting.commons;
using Xunit;

public class ToStringUtilsTests
{
    [Fact]
    public void CallListRowLinesUpUnderHeaderBetweenRuleLines()
    {
        var call = new Dictionary<string, object> {
            { "startTime", new DateTime(2014, 3, 5, 9, 7, 2) }, { "direction", "outgoing" },
            { "callerNumber", "0301234" }, { "calledNumber", "0409876" }, { "duration", 42 } };

        // RemoveEmptyEntries drops blank lines such as a trailing newline, which leaves rule,
        // header, rule, row and rule as the five expected lines.
        string[] lines = ToStringUtils.CallListToString(new List<IDictionary<string, object>> { call })
            .Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        Assert.Equal(5, lines.Length);
        // All three rule lines must be identical, so the widths of the top, middle and bottom
        // rules cannot drift apart.
        Assert.Equal(lines[0], lines[2]);
        Assert.Equal(lines[0], lines[4]);
        Assert.Equal("startTime           | direction | callerNumber     | calledNumber     | duration", lines[1]);
        Assert.Equal("2014-03-05T09:07:02 | outgoing  | 0301234          | 0409876          | 42   sec", lines[3]);
        // Every '|' in the header must have a '|' at the same index in the data row and a '+' in
        // the rule, which proves that the columns line up.
        for (int i = 0; i < lines[1].Length; i++)
        {
            if (lines[1][i] == '|') Assert.Equal('|', lines[3][i]);
            if (lines[1][i] == '|') Assert.Equal('+', lines[0][i]);
        }
    }

    [Fact]
    public void RecordShowsAllItsKeys()
    {
        var redirectSetting = new Dictionary<string, object> {
            { "type", "busy" }, { "calledNumber", "100" }, { "destinationType", "number" },
            { "destination", "200" }, { "timeout", 20 }, { "isEnabled", true } };

        // The record lists the keys in insertion order, and the boolean prints as "True".
        Assert.Equal("[type=busy, calledNumber=100, destinationType=number, destination=200, timeout=20, isEnabled=True]",
            ToStringUtils.RedirectSettingToString(redirectSetting));
    }

    [Fact]
    public void EmptyListAndEmptyPropertiesGiveBrackets()
    {
        Assert.Equal("[]", ToStringUtils.CallIdsToString(new List<string>()));
        Assert.Equal("[]", ToStringUtils.CallPropertiesToString(new Dictionary<string, object>()));
        Assert.Equal("[]", ToStringUtils.FaxPropertiesToString(new Dictionary<string, object>()));
    }

    [Fact]
    public void PropertiesLackingAKeyShowItEmpty()
    {
        var faxProperties = new Dictionary<string, object> { { "id", "f1" }, { "state", "SENT" } };

        // The input keys id and state appear as faxId and faxState, and the absent timestamp still
        // appears, with nothing after '='.
        Assert.Equal("[faxId=f1, faxState=SENT, timestamp=]", ToStringUtils.FaxPropertiesToString(faxProperties));
    }

    [Fact]
    public void AssemblyStatesItsIdentity()
    {
        Assembly assembly = typeof(ToStringUtils).Assembly;

        // The assembly version is compared as a parsed Version, while the file version is compared
        // as the literal string.
        Assert.Equal(new Version(AssemblyConstants.VERSION), assembly.GetName().Version);
        Assert.Equal("2.1.0.0", assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
        Assert.Equal(AssemblyConstants.COMPANY_NAME, assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
        Assert.Equal(AssemblyConstants.PRODUCT_NAME, assembly.GetCustomAttribute<AssemblyProductAttribute>().Product);
        Assert.Equal(AssemblyConstants.PRODUCT_DESCRIPTION, assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description);
    }
}
