/*
 * Stand-in for mainModule.dll, the logon provider's native module, which cannot be had off Windows.
 * It exports only chkRadius, which the settings window's "Check settings" calls: one RADIUS
 * Access-Request (RFC 2865, Message-Authenticator of RFC 2869) sent over UDP to ip:port.
 * Built by src/mfLogonConfig.csproj as libmainModule.so; MD5 and HMAC-MD5 come from libcrypto.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <poll.h>
#include <time.h>
#include <netdb.h>
#include <sys/socket.h>
#include <openssl/evp.h>
#include <openssl/hmac.h>
#include <openssl/rand.h>

#define RADIUS_ACCESS_REQUEST 1
#define ATTR_CALLING_STATION_ID 31
#define ATTR_NAS_IDENTIFIER 32
#define ATTR_MESSAGE_AUTHENTICATOR 80

/* Appends a string attribute; values longer than an attribute can hold are cut at 253 bytes. */
static int addAttr(unsigned char *pkt, int len, int type, const char *value)
{
	size_t n = strlen(value);
	if (n > 253) n = 253;
	pkt[len] = (unsigned char)type;
	pkt[len + 1] = (unsigned char)(n + 2);
	memcpy(pkt + len + 2, value, n);
	return len + 2 + (int)n;
}

/* A reply counts when it answers this request and its Response Authenticator,
   MD5(Code | Identifier | Length | Request Authenticator | Attributes | Secret), checks. */
static int replyValid(const unsigned char *req, const unsigned char *rep, int n, const char *secret)
{
	unsigned char buf[4096 + 256], digest[EVP_MAX_MD_SIZE];
	unsigned int dlen;
	size_t slen = strlen(secret);
	int len;
	if (n < 20 || rep[1] != req[1]) return 0;
	len = (rep[2] << 8) | rep[3];
	if (len < 20 || len > n || slen > 256) return 0;
	memcpy(buf, rep, len);
	memcpy(buf + 4, req + 4, 16);
	memcpy(buf + len, secret, slen);
	if (!EVP_Digest(buf, len + slen, digest, &dlen, EVP_md5(), NULL)) return 0;
	return memcmp(digest, rep + 4, 16) == 0;
}

int chkRadius(const char *ip, int port, const char *secret, const char *nas, const char *stationId, int timeout, int retry)
{
	unsigned char pkt[4096], rep[4096], mac[EVP_MAX_MD_SIZE];
	unsigned int macLen;
	char service[16];
	struct addrinfo hints, *res;
	int fd, len = 20, attempt, result = 0;

	memset(&hints, 0, sizeof(hints));
	hints.ai_family = AF_UNSPEC;
	hints.ai_socktype = SOCK_DGRAM;
	snprintf(service, sizeof(service), "%d", port);
	if (getaddrinfo(ip, service, &hints, &res) != 0) return -1;
	fd = socket(res->ai_family, res->ai_socktype, res->ai_protocol);
	if (fd < 0 || connect(fd, res->ai_addr, res->ai_addrlen) != 0)
	{
		if (fd >= 0) close(fd);
		freeaddrinfo(res);
		return -1;
	}
	freeaddrinfo(res);

	/* Code, then a random Identifier and Request Authenticator (bytes 1 to 19; the Length,
	   bytes 2 and 3, is set below). */
	pkt[0] = RADIUS_ACCESS_REQUEST;
	if (RAND_bytes(pkt + 1, 19) != 1)
	{
		close(fd);
		return -1;
	}
	if (nas != NULL && nas[0] != '\0') len = addAttr(pkt, len, ATTR_NAS_IDENTIFIER, nas);
	len = addAttr(pkt, len, ATTR_CALLING_STATION_ID, stationId != NULL ? stationId : "");
	pkt[len] = ATTR_MESSAGE_AUTHENTICATOR;
	pkt[len + 1] = 18;
	memset(pkt + len + 2, 0, 16);
	len += 18;
	pkt[2] = (unsigned char)(len >> 8);
	pkt[3] = (unsigned char)len;
	/* HMAC-MD5 over the whole packet with the Message-Authenticator's value zeroed. */
	HMAC(EVP_md5(), secret, (int)strlen(secret), pkt, len, mac, &macLen);
	memcpy(pkt + len - 16, mac, 16);

	for (attempt = 0; attempt <= retry && result == 0; attempt++)
	{
		struct timespec now, end;
		if (send(fd, pkt, len, 0) < 0) continue;
		clock_gettime(CLOCK_MONOTONIC, &end);
		end.tv_sec += timeout;
		for (;;)
		{
			struct pollfd p = { fd, POLLIN, 0 };
			long left;
			int n;
			clock_gettime(CLOCK_MONOTONIC, &now);
			left = (end.tv_sec - now.tv_sec) * 1000 + (end.tv_nsec - now.tv_nsec) / 1000000;
			if (left <= 0 || poll(&p, 1, (int)left) <= 0) break;
			n = (int)recv(fd, rep, sizeof(rep), 0);
			if (n > 0 && replyValid(pkt, rep, n, secret))
			{
				result = rep[0];
				break;
			}
		}
	}
	close(fd);
	return result;
}
