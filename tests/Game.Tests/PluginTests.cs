/*
 * Checks small plugin and data pieces in isolation: ACD's command handling, a packet's byte
 * layout, HM_PopupList's template hiding, and DamageInfoStruct's copying. Each test resets the
 * shared state first. The speed-hack test also stops detection beforehand, so the start is
 * observed from a stopped detector.
 */
using Assets.Scripts.Cores.Commands;
using Assets.Scripts.Cores.Plugins;
using CodeStage.AntiCheat.Detectors;
using UnityEngine;
using Xunit;

public class PluginTests
{
	[Fact]
	public void ACDStartsAndStopsTheSpeedHackDetectorOnCommand()
	{
		StandIn.Reset();
		SpeedHackDetector.StopDetection();
		// The plugin is initialized before the first command is sent through CommandRegister.
		new ACD().Initialize();
		CommandRegister.Send(new StartSpeedHackDetectorCommand());
		Assert.True(SpeedHackDetector.isRunning);
		CommandRegister.Send(new StopSpeedHackDetectorCommand());
		Assert.False(SpeedHackDetector.isRunning);
	}

	[Fact]
	public void PartyInvitePacketIsProtocolThenFieldsLittleEndian()
	{
		StandIn.Reset();
		// NG_PARTY_INVITE_REQ = 40015 = 0x9C4F.
		Assert.Equal(new byte[] { 0x4F, 0x9C, 8, 7, 6, 5, 4, 3, 2, 1, 1 }, new NG_PARTY_INVITE_REQ_CPKT(0x0102030405060708, 1).GetBytes());
	}

	[Fact]
	public void HM_PopupListAwakeHidesTheTemplate()
	{
		StandIn.Reset();
		var list = Host.Unwoken<HM_PopupList>();
		var go = list.gameObject;
		list.customItemPrefab = new GameObject("Item");
		// Activating the object is what hides the custom item prefab; Show still opens the list
		// afterwards.
		go.SetActive(true);
		Assert.False(list.customItemPrefab.activeSelf);
		list.Show();
		Assert.True(list.isOpen);
	}

	[Fact]
	public void DamageInfoCloneKeepsEveryCopiedField()
	{
		StandIn.Reset();
		var info = new DamageInfoStruct { fAbsoluteDamage = 12, eDamageType = (EDamageType)3, damageRatioPerMaxHp = 0.25f, applyRatio = 0.5f, powerOneShot_splashDamage_rate = 0.75f, bReflectDamage = true };
		// SecureInit runs before Clone because the copy's fAbsoluteDamage_s is read back as well.
		info.SecureInit();
		var copy = info.Clone();
		// CopyFrom(null) must leave every field of the copy unchanged.
		copy.CopyFrom(null);
		Assert.Equal(12f, copy.fAbsoluteDamage);
		Assert.Equal(12f, (float)copy.fAbsoluteDamage_s);
		Assert.Equal((EDamageType)3, copy.eDamageType);
		Assert.Equal(0.25f, copy.damageRatioPerMaxHp);
		Assert.Equal(0.5f, copy.applyRatio);
		Assert.Equal(0.75f, copy.powerOneShot_splashDamage_rate);
		Assert.True(copy.bReflectDamage);
	}
}
