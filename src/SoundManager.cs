/*
 * Central playback point for the game's audio. Awake publishes the component through the static
 * Instance, and each public method hands one fixed AudioSource to PlaySound or PlayMusic, which
 * read the on/off flags when called. Music sources go through PlayMusic and musicOnOff; all others
 * go through PlaySound or ClockPlayStop and soundOnOff. Changing a flag therefore affects only
 * later calls.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Null until a SoundManager has run Awake; if more than one wakes, the last one replaces the
    /// earlier one.
    /// </summary>
    public static SoundManager Instance;

    /// <summary>
    /// 1 is on, 0 is off.
    /// </summary>
    public int musicOnOff = 1, soundOnOff = 1;
    public AudioSource backgroundMusic, backgroundMenuMusic;
    public AudioSource soundClick, soundCorrect, soundWrong, soundHint, soundHintInactivity;
    public AudioSource soundLogo, soundEyeBlink, soundShowStartButton, soundReadyGoCountdown, soundWinStar;
    public AudioSource clock, clockEnd;
    public AudioSource soundFinishMenuPointsWon, soundFinishMenuCoinsReward, soundFinishMenuStarsWon, soundFinishMenuNextStar;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Only the value 1 counts as on; 0, or any other number such as 2, keeps the source silent.
    /// </summary>
    void PlaySound(AudioSource source)
    {
        if (soundOnOff == 1) source.Play();
    }

    /// <summary>
    /// The flag is checked before play is looked at, so with musicOnOff not 1 a stop call returns
    /// as well and leaves a track started earlier running.
    /// </summary>
    void PlayMusic(AudioSource source, bool play)
    {
        if (musicOnOff != 1) return;
        if (play) source.Play();
        else source.Stop();
    }

    public void BackgroundMusicPlay() { PlayMusic(backgroundMusic, true); }
    public void BackgroundMusicStop() { PlayMusic(backgroundMusic, false); }
    public void BackgroundMenuMusicPlay() { PlayMusic(backgroundMenuMusic, true); }
    public void BackgroundMenuMusicStop() { PlayMusic(backgroundMenuMusic, false); }

    public void SoundClickPlay() { PlaySound(soundClick); }
    public void SoundCorrectPlay() { PlaySound(soundCorrect); }
    public void SoundWrongPlay() { PlaySound(soundWrong); }
    public void SoundHint() { PlaySound(soundHint); }
    public void SoundHintInactivity() { PlaySound(soundHintInactivity); }
    public void SoundLogoPlay() { PlaySound(soundLogo); }
    public void SoundEyeBlink() { PlaySound(soundEyeBlink); }
    public void SoundShowStartButton() { PlaySound(soundShowStartButton); }
    public void SoundReadyGoCountdown() { PlaySound(soundReadyGoCountdown); }
    public void SoundWinStarPlay() { PlaySound(soundWinStar); }
    public void SoundFinishMenuPointsWon() { PlaySound(soundFinishMenuPointsWon); }
    public void SoundFinishMenuCoinsReward() { PlaySound(soundFinishMenuCoinsReward); }
    public void SoundFinishMenuStarsWon() { PlaySound(soundFinishMenuStarsWon); }
    public void SoundFinishMenuNextStar() { PlaySound(soundFinishMenuNextStar); }
    public void ClockPlay() { PlaySound(clock); }
    public void ClockEndPlay() { PlaySound(clockEnd); }

    public void ClockPlayStop()
    {
        if (soundOnOff == 1) clock.Stop();
    }
}
