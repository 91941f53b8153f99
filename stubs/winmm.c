/* Stand-in for Windows' winmm.dll sound device: the program calls only PlaySound, and the sound device is
   not rebuilt here. Built as libwinmm.so next to Lottery.exe, where Mono finds "winmm.dll". It plays
   nothing and reports success. */
int PlaySound(const char *sound, const void *module, int flags)
{
    (void)sound;
    (void)module;
    (void)flags;
    return 1;
}
