/*
 * Stands in for winspool.drv, the Windows print spooler, on machines without it.
 * The raw-printing calls of frmUrunler (OpenPrinterA ... ClosePrinter) write each
 * document's bytes unchanged into a new file of the print spool folder: the
 * environment variable RALLENEX_SPOOL, else "spool" under the current directory.
 * File name: <yyyyMMdd-HHmmss-fff>-<number>_<printer>_<document>.prn, named like the
 * report printing's files so that both sort in the order they were printed.
 * Every non-empty printer name is accepted; a call that fails sets errno to the
 * Windows error code, which Marshal.GetLastWin32Error reads.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <time.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_SPL_NO_STARTDOC 3003

typedef struct {
    char *pDocName;
    char *pOutputFile;
    char *pDatatype;
} DOC_INFO_1A;

typedef struct {
    char *ad;      /* printer name */
    FILE *belge;   /* open document, NULL outside StartDoc/EndDoc */
    int sayfa;     /* inside StartPage/EndPage */
} Yazici;

static int belgeNo = 0;

static int hata(int kod)
{
    errno = kod;
    return 0;
}

/* Printer and document names may hold characters a file name cannot. */
static void temizEkle(char *hedef, size_t boyut, const char *ad)
{
    size_t n = strlen(hedef);
    for (; ad && *ad && n + 1 < boyut; ad++)
        hedef[n++] = (*ad == '/' || *ad == '\\' || (unsigned char)*ad < 32) ? '_' : *ad;
    hedef[n] = 0;
}

int OpenPrinterA(const char *pPrinterName, void **phPrinter, void *pDefault)
{
    Yazici *y;
    if (phPrinter == NULL)
        return hata(ERROR_INVALID_PARAMETER);
    *phPrinter = NULL;
    if (pPrinterName == NULL || *pPrinterName == 0)
        return hata(ERROR_INVALID_PRINTER_NAME);
    y = calloc(1, sizeof(Yazici));
    y->ad = strdup(pPrinterName);
    *phPrinter = y;
    return 1;
}

/* Returns the job number; the datatype is passed through as RAW always is. */
int StartDocPrinterA(void *hPrinter, int Level, DOC_INFO_1A *pDocInfo)
{
    Yazici *y = hPrinter;
    const char *klasor = getenv("RALLENEX_SPOOL");
    char ad[8192];
    struct timeval simdi;
    if (y == NULL || y->belge != NULL)
        return hata(ERROR_INVALID_HANDLE);
    if (Level != 1 || pDocInfo == NULL)
        return hata(ERROR_INVALID_PARAMETER);
    if (klasor == NULL || *klasor == 0)
        klasor = "spool";
    mkdir(klasor, 0777);
    gettimeofday(&simdi, NULL);
    do {
        belgeNo++;
        snprintf(ad, sizeof ad, "%s/", klasor);
        strftime(ad + strlen(ad), sizeof ad - strlen(ad), "%Y%m%d-%H%M%S", localtime(&simdi.tv_sec));
        snprintf(ad + strlen(ad), sizeof ad - strlen(ad), "-%03d-%04d_", (int)(simdi.tv_usec / 1000), belgeNo);
        temizEkle(ad, sizeof ad - 5, y->ad);
        strcat(ad, "_");
        temizEkle(ad, sizeof ad - 5, pDocInfo->pDocName);
        strcat(ad, ".prn");
        y->belge = fopen(ad, "wbx");
    } while (y->belge == NULL && errno == EEXIST);
    return y->belge != NULL ? belgeNo : 0;
}

int StartPagePrinter(void *hPrinter)
{
    Yazici *y = hPrinter;
    if (y == NULL || y->belge == NULL)
        return hata(ERROR_SPL_NO_STARTDOC);
    y->sayfa = 1;
    return 1;
}

int WritePrinter(void *hPrinter, const void *pBuf, int cbBuf, int *pcWritten)
{
    Yazici *y = hPrinter;
    size_t yazilan;
    if (pcWritten != NULL)
        *pcWritten = 0;
    if (y == NULL || y->belge == NULL)
        return hata(ERROR_SPL_NO_STARTDOC);
    if (cbBuf < 0 || (pBuf == NULL && cbBuf > 0))
        return hata(ERROR_INVALID_PARAMETER);
    yazilan = fwrite(pBuf, 1, (size_t)cbBuf, y->belge);
    if (pcWritten != NULL)
        *pcWritten = (int)yazilan;
    return yazilan == (size_t)cbBuf ? 1 : 0;
}

int EndPagePrinter(void *hPrinter)
{
    Yazici *y = hPrinter;
    if (y == NULL || !y->sayfa)
        return hata(ERROR_INVALID_HANDLE);
    y->sayfa = 0;
    return 1;
}

int EndDocPrinter(void *hPrinter)
{
    Yazici *y = hPrinter;
    int tamam;
    if (y == NULL || y->belge == NULL)
        return hata(ERROR_SPL_NO_STARTDOC);
    tamam = fclose(y->belge) == 0;
    y->belge = NULL;
    y->sayfa = 0;
    return tamam;
}

int ClosePrinter(void *hPrinter)
{
    Yazici *y = hPrinter;
    if (y == NULL)
        return hata(ERROR_INVALID_HANDLE);
    if (y->belge != NULL)
        fclose(y->belge);
    free(y->ad);
    free(y);
    return 1;
}
