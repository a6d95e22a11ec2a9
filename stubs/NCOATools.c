/* Stand-in for the native NCOA toolkit library, holding only what NCOATools_NET calls.
   The real toolkit library replaces it. */
int NCOAToolsInit(int mode)
{
    (void)mode;
    return 0;
}
