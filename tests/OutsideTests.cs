using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OutsideTests
{
    public OutsideTests() { Player.Reset(); }

    [Fact]
    public void PurchaseThroughInAppManagerFailsUnpaid()
    {
        InAppResult? heard = null;
        InAppManager.instance.Init();
        InAppManager.instance.CallInAppPayment(1, (result, msg, sig) => heard = result);
        Assert.Equal(InAppResult.FAIL, heard);
        Assert.False(InAppManager.instance.runInApp);
    }

    [Fact]
    public void AdPlayedReportsSuccessForTheKindAsked()
    {
        List<AdsMgr.CallKind> heard = new List<AdsMgr.CallKind>();
        AdsMgr.OnSuccessCall listener = (ret, kind) => { if (ret) heard.Add(kind); };
        AdsMgr.instance.onSuccessCall += listener;
        AdsMgr.instance.AdsPlay(AdsMgr.CallKind.CallKind_Menu);
        AdsMgr.instance.onSuccessCall -= listener;
        Assert.Equal(new[] { AdsMgr.CallKind.CallKind_Menu }, heard);
    }

    [Fact]
    public void JsonDecodeReadsEachKeyAndDefaultsAMissingOne()
    {
        Dictionary<string, object> data = (Dictionary<string, object>)MiniJSON.Json.Deserialize(
            "{\"zemi\": 30, \"id\": \"a\", \"big\": 9000000000, \"ok\": true, \"rate\": 1.5}");
        int zemi = 0; string id = null; long big = 0; bool ok = false; double rate = 0;
        JsonDecode.Decode(ref zemi, "zemi", data);
        JsonDecode.Decode(ref id, "id", data);
        JsonDecode.Decode(ref big, "big", data);
        JsonDecode.Decode(ref ok, "ok", data);
        JsonDecode.Decode(ref rate, "rate", data);
        Assert.Equal((30, "a", 9000000000L, true, 1.5), (zemi, id, big, ok, rate));

        List<string> log = new List<string>();
        System.Action<string> output = Debug.Output;
        Debug.Output = log.Add;
        int missing = 7;
        JsonDecode.Decode(ref missing, "gold", data);
        Debug.Output = output;
        Assert.Equal(0, missing);
        Assert.Contains(log, l => l.StartsWith("ERROR") && l.Contains("gold"));
    }
}
