/*
 * Checks that `JsonDecode` reads each typed value from MiniJSON output, including a long above the
 * int range and a list of strings. A missing key resets the target to zero and logs an ERROR line
 * naming the key. Test parallelism is switched off for the assembly because `Player` and the
 * globals are shared between tests.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OutsideTests
{
    /// <summary>
    /// Every test instance starts from a reset `Player`.
    /// </summary>
    public OutsideTests() { Player.Reset(); }

    [Fact]
    public void JsonDecodeReadsEachKeyAndDefaultsAMissingOne()
    {
        Dictionary<string, object> data = (Dictionary<string, object>)MiniJSON.Json.Deserialize(
            "{\"zemi\": 30, \"id\": \"a\", \"big\": 9000000000, \"ok\": true, \"rate\": 1.5, \"tags\": [\"red\", \"blue\"]}");
        int zemi = 0; string id = null; long big = 0; bool ok = false; double rate = 0;
        JsonDecode.Decode(ref zemi, "zemi", data);
        JsonDecode.Decode(ref id, "id", data);
        JsonDecode.Decode(ref big, "big", data);
        JsonDecode.Decode(ref ok, "ok", data);
        JsonDecode.Decode(ref rate, "rate", data);
        Assert.Equal((30, "a", 9000000000L, true, 1.5), (zemi, id, big, ok, rate));
        List<string> tags = null;
        JsonDecode.Decode(ref tags, "tags", data);
        Assert.Equal(new[] { "red", "blue" }, tags);

        List<string> log = new List<string>();
        // `Debug.Output` is redirected into a list for the missing-key call and then put back.
        System.Action<string> output = Debug.Output;
        Debug.Output = log.Add;
        // The target starts at 7 so that the reset to 0 on a missing key can be seen.
        int missing = 7;
        JsonDecode.Decode(ref missing, "gold", data);
        Debug.Output = output;
        Assert.Equal(0, missing);
        Assert.Contains(log, l => l.StartsWith("ERROR") && l.Contains("gold"));
    }
}
