/* WCE_CHAdeMO_DLL: sends the CHAdeMO frames 0x108 and 0x109 to the vehicle on CID2:.
 * TXCANDLL runs on its own thread until TerminarSINO(true); while EnviarSINO(true) it sends both
 * frames every 100 ms with the last 8 bytes handed over by Info108 / Info109. */
#include "canport.h"
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define PERIODO_US 100000

static pthread_mutex_t cerrojo = PTHREAD_MUTEX_INITIALIZER;
static unsigned char info108[8], info109[8];
static volatile int32_t enviar, terminar;

int32_t SUMA(int32_t a, int32_t b) { return a + b; }
int32_t RESTA(int32_t a, int32_t b) { return a - b; }

void EnviarSINO(int32_t a) { enviar = a; }
void TerminarSINO(int32_t a) { terminar = a; }

void Info108(const unsigned char *bb108)
{
    pthread_mutex_lock(&cerrojo);
    memcpy(info108, bb108, 8);
    pthread_mutex_unlock(&cerrojo);
}

void Info109(const unsigned char *bb109)
{
    pthread_mutex_lock(&cerrojo);
    memcpy(info109, bb109, 8);
    pthread_mutex_unlock(&cerrojo);
}

int32_t TXCANDLL(void)
{
    unsigned char m108[8], m109[8];
    int puerto = CanPortOpen("CID2:");
    if (puerto < 0) return -1;
    while (!terminar) {
        if (enviar) {
            pthread_mutex_lock(&cerrojo);
            memcpy(m108, info108, 8);
            memcpy(m109, info109, 8);
            pthread_mutex_unlock(&cerrojo);
            CanPortWrite(puerto, 0x108, 0, 8, m108);
            CanPortWrite(puerto, 0x109, 0, 8, m109);
        }
        usleep(PERIODO_US);
    }
    CanPortClose(puerto);
    return 0;
}
