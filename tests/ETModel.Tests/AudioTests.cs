/*
 * Checks which clip the audio component gives each sound source in a started game, by the clip's
 * name, and whether the clip plays or loops. Background music starts on the lobby clip and can be
 * swapped by name. Button and attack sounds pick their clips by a flag or a number. Unit sounds
 * pick a death or run clip from the unit's id range, with on-foot and horse variants.
 */
using UnityEngine;
using Xunit;

namespace ETModel.Tests
{
	public class AudioTests : GameTest
	{
		private AudiosComponent audios
		{
			get
			{
				return Game.Scene.GetComponent<AudiosComponent>();
			}
		}

		/// <summary>
		/// Ids below 2000 are created as heroes and all others as enemies, so 3024 is made as an
		/// enemy too; the result is the name of the clip put on the unit's own AudioSource.
		/// </summary>
		private string Play(int id, int type)
		{
			Unit unit = UnitFactory.Create(id < 2000 ? UnitType.Hero : UnitType.Enemy, id, 0);
			this.audios.PlayUnitSouse(unit, type);
			return unit.GameObject.GetComponent<AudioSource>().clip.name;
		}

		[Fact]
		public void LobbyMusicStartsAndMusicButtonAndAttackSoundsPlay()
		{
			Assert.Equal("LobbyMusic", this.audios.BackAudioSource.clip.name);
			Assert.True(this.audios.BackAudioSource.isPlaying);
			this.audios.ChangeAudios(RunAudio.HorseRun.ToString());
			Assert.Equal("HorseRun", this.audios.BackAudioSource.clip.name);
			Assert.True(this.audios.BackAudioSource.isPlaying);

			this.audios.PlayButtonSouse(false);
			Assert.Equal("ButtonErrorAudio", this.audios.ButtonsAudioSource.clip.name);
			this.audios.PlayButtonSouse(true);
			Assert.Equal("ButtonAudio", this.audios.ButtonsAudioSource.clip.name);

			// Attack type 1 plays its clip at half volume and type 0 at full volume, so the volume
			// is set on each call rather than kept.
			this.audios.PlayAttackSouse(1);
			Assert.Equal("StickAttack", this.audios.AttackAudioSource.clip.name);
			Assert.Equal(0.5f, this.audios.AttackAudioSource.volume);
			this.audios.PlayAttackSouse(0);
			Assert.Equal("lightningAttack", this.audios.AttackAudioSource.clip.name);
			Assert.Equal(1f, this.audios.AttackAudioSource.volume);
		}

		[Fact]
		public void UnitSoundsFollowTheIdRangesAndTheUnitType()
		{
			StartFight(1);
			// Creating a boss inside a fight already starts a clip on it, one whose name begins
			// LoseAudio_0.
			AudioSource boss = UnitFactory.Create(UnitType.Enemy, 3001, 0).GameObject.GetComponent<AudioSource>();
			Assert.StartsWith("LoseAudio_0", boss.clip.name);
			Assert.True(boss.isPlaying);

			// Each pair pins a boundary: 1026, 2025 and 3024 still get on-foot clips, while 1027,
			// 2026 and 3025 get horse clips; sound type 1 is death and type 2 is running.
			Assert.Equal("HeroDeath", this.Play(1026, 1));
			Assert.Equal("HorseDeath", this.Play(1027, 1));
			Assert.Equal("EnemyDeath", this.Play(2025, 1));
			Assert.Equal("HorseDeath", this.Play(2026, 1));
			Assert.Equal("EnemyDeath", this.Play(3024, 1));
			Assert.Equal("HorseDeath", this.Play(3025, 1));
			Assert.Equal("NoHorseRun", this.Play(1026, 2));
			Assert.Equal("HorseRun", this.Play(2026, 2));
			Assert.Equal("NoHorseRun", this.Play(3024, 2));
		}

		[Fact]
		public void RunSoundLoopsAndIsNotRestartedByTheNextMove()
		{
			StartFight(1);
			Unit unit = UnitFactory.Create(UnitType.Hero, 1027, 0);
			AudioSource source = unit.GameObject.GetComponent<AudioSource>();
			// Type 2 sets the source to loop, so the run clip keeps playing across frames.
			this.audios.PlayUnitSouse(unit, 2);
			Assert.True(source.loop);
			Assert.True(source.isPlaying);
			// Type 9 matches no sound and stops the run clip, and the next type 2 starts it again;
			// a death sound then turns looping off.
			this.audios.PlayUnitSouse(unit, 9);
			Assert.False(source.isPlaying);
			this.audios.PlayUnitSouse(unit, 2);
			Assert.True(source.isPlaying);
			this.audios.PlayUnitSouse(unit, 1);
			Assert.False(source.loop);
		}
	}
}
