/* Stand-in for the LED display at the serial line's far end. It opens a pty pair, links the
 * slave to the path given on its command line (WatchNastr.xml's COM_port points there), reads
 * frames of "VRAM" + 240 bytes (120 columns, high byte first) from the master and prints each
 * frame that differs from the one before as 16 rows of 120 characters, '#' lit and '.' dark,
 * the row of bit 15 first. */
#define _GNU_SOURCE
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define FRAME 240

int main(int argc, char **argv)
{
    if (argc != 2) { fprintf(stderr, "usage: %s PATH\n", argv[0]); return 2; }
    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pty"); return 1; }
    const char *slave_name = ptsname(master);
    /* The slave stays open here too, raw, so the line keeps no echo or newline translation and
     * the master reads no hang-up between the program's opens. */
    int slave = open(slave_name, O_RDWR | O_NOCTTY);
    struct termios raw;
    if (slave < 0 || tcgetattr(slave, &raw)) { perror(slave_name); return 1; }
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    unlink(argv[1]);
    if (symlink(slave_name, argv[1])) { perror(argv[1]); return 1; }
    fprintf(stderr, "LED display on %s (%s)\n", argv[1], slave_name);

    unsigned char frame[FRAME], last[FRAME];
    int have_last = 0, matched = 0, got = 0;
    unsigned long frames = 0;
    unsigned char c;
    while (read(master, &c, 1) == 1) {
        if (matched < 4) {            /* looking for the "VRAM" header */
            matched = (c == "VRAM"[matched]) ? matched + 1 : (c == 'V');
            continue;
        }
        frame[got++] = c;
        if (got < FRAME) continue;
        matched = got = 0;
        frames++;
        if (have_last && memcmp(frame, last, FRAME) == 0) continue;
        memcpy(last, frame, FRAME);
        have_last = 1;
        printf("frame %lu\n", frames);
        for (int bit = 15; bit >= 0; bit--) {
            char row[121];
            for (int col = 0; col < 120; col++)
                row[col] = ((frame[2 * col] << 8 | frame[2 * col + 1]) >> bit & 1) ? '#' : '.';
            row[120] = 0;
            puts(row);
        }
        fflush(stdout);
    }
    return 0;
}
